/*
 * Reads application settings for a receipt flag, the version, report server URL and path, and a
 * monthly approval window. The window is a start day of the month and a length in days.
 * IsWithinTheApprovalWindow computes whether today falls inside it and caches the answer for the
 * rest of the day. The static nullable fields act as that cache. Once _IsWithinTheApprovalWindow
 * has a value, the start and length getters return their cached values instead of reading the
 * settings again.
 */
using System;
using System.Configuration;

namespace Inventory.Business.Configurations
{
    public static class Configuration
    {
        private static int? _ApprovalWindowStart, _ApprovalWindowLength;
        private static bool? _IsWithinTheApprovalWindow;
        private static DateTime? _ApprovalWindowDate;

        public static bool IsOman
        {
            get
            {
                // True only when the AllowInventoryReceipt setting exists and equals "true"
                // ignoring case.
                return ConfigurationManager.AppSettings["AllowInventoryReceipt"] != null && ConfigurationManager.AppSettings["AllowInventoryReceipt"].ToLower() == "true";
            }
        }

        public static string Version
        {
            get
            {
                // Falls back to "1.0.*" when the setting is missing.
                return ConfigurationManager.AppSettings["version"] ?? "1.0.*";
            }
        }

        public static string ReportServerURL
        {
            get
            {
                return ConfigurationManager.AppSettings["reportserverurl"] ?? "";
            }
        }

        public static string ReportPath
        {
            get
            {
                return ConfigurationManager.AppSettings["reportpath"] ?? "";
            }
        }

        /// <summary>
        /// Missing or non-numeric settings give null. A value is clamped to 1–31 and then to the
        /// length of the current month, e.g. 31 in a 28-day February becomes 28.
        /// </summary>
        public static int? ApprovalWindowStart
        {
            get
            {
                // Cached values are used only after the window check has run.
                if (_IsWithinTheApprovalWindow.HasValue)
                    return _ApprovalWindowStart;
                var _ApprovalWindowStart_str = ConfigurationManager.AppSettings["ApprovalWindowStart"];
                if (string.IsNullOrEmpty(_ApprovalWindowStart_str))
                    return null;

                int start;
                if (!Int32.TryParse(_ApprovalWindowStart_str, out start))
                    return null;
                start = start < 1 ? 1 : start > 31 ? 31 : start;

                int daysInCurrentMonth = DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month);

                _ApprovalWindowStart = start > daysInCurrentMonth ? daysInCurrentMonth : start;
                return _ApprovalWindowStart;
            }
        }

        /// <summary>
        /// Missing or non-numeric settings give null; other values are clamped to 1–29, e.g. 45
        /// becomes 29 and 0 becomes 1.
        /// </summary>
        public static int? ApprovalWindowLength
        {
            get
            {
                if (_IsWithinTheApprovalWindow.HasValue)
                    return _ApprovalWindowLength;
                var _ApprovalWindowLength_str = ConfigurationManager.AppSettings["ApprovalWindowLength"];
                if (string.IsNullOrEmpty(_ApprovalWindowLength_str))
                    return null;

                int length;
                if (!Int32.TryParse(_ApprovalWindowLength_str, out length))
                    return null;

                _ApprovalWindowLength = length < 1 ? 1 : length > 29 ? 29 : length;
                return _ApprovalWindowLength;
            }
        }

        /// <summary>
        /// The result is recomputed at most once per calendar day. If the start or the length is
        /// missing, every day counts as inside the window.
        /// </summary>
        public static bool IsWithinTheApprovalWindow
        {
            get
            {
                if (_IsWithinTheApprovalWindow.HasValue && _ApprovalWindowDate == DateTime.Today)
                    return _IsWithinTheApprovalWindow.Value;
                // Clearing the flag first makes the start and length getters re-read the settings
                // rather than return yesterday's cache.
                _IsWithinTheApprovalWindow = null;
                _ApprovalWindowDate = DateTime.Today;

                if (ApprovalWindowStart.HasValue && ApprovalWindowLength.HasValue)
                {
                    // The window starts on the configured day of this month and ends length days
                    // later. Example: start 25, length 10, today the 3rd of March: the 25th of
                    // March is after today, so the start moves to the 25th of a 28-day February
                    // and the end is the 7th of March.
                    DateTime windowStart = DateTime.Today.AddDays(ApprovalWindowStart.Value - DateTime.Today.Day), windowEnd = windowStart.AddDays(ApprovalWindowLength.Value);
                    if (windowStart > DateTime.Today)
                    {
                        windowStart = windowStart.AddMonths(-1);
                        windowEnd = windowStart.AddDays(ApprovalWindowLength.Value);
                    }
                    // Both ends are inclusive.
                    _IsWithinTheApprovalWindow = windowStart <= DateTime.Today && DateTime.Today <= windowEnd;
                }
                else
                    _IsWithinTheApprovalWindow = true;
                return _IsWithinTheApprovalWindow.Value;
            }
        }
    }
}
