/*
 * Writes an exception as an error to the trace listeners, using ToString so that the type, message
 * and stack trace are all included.
 */
using System;
using System.Diagnostics;

namespace CommonObjects
{
    public static class LoggingService
    {
        public static void Log(Exception ex)
        {
            Trace.TraceError(ex.ToString());
        }
    }
}
