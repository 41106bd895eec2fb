// Stand-in for ELMAH's Elmah.ErrorSignal (ELMAH is not served by any package registry):
// a raised error is recorded in the trace log, where ELMAH would have written it to its error log.
using System;
using System.Diagnostics;

namespace Elmah
{
    public sealed class ErrorSignal
    {
        private static readonly ErrorSignal current = new ErrorSignal();

        public static ErrorSignal FromCurrentContext()
        {
            return current;
        }

        public void Raise(Exception e)
        {
            Trace.TraceError("{0}", e);
        }
    }
}
