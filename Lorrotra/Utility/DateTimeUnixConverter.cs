/*
 * Converts between UTC DateTime values and whole seconds since the Unix epoch through one lazily
 * created shared instance.
 */
using System;

namespace Lorrotra.Utility
{
    public class DateTimeUnixConverter
    {
        #region Singleton

        private static DateTimeUnixConverter shared;

        public static DateTimeUnixConverter Shared
        {
            get
            {
                if (shared == null)
                {
                    shared = new DateTimeUnixConverter();
                }
                return shared;
            }
        }
        private DateTimeUnixConverter() { }

        #endregion

        /// <summary>
        /// Example: 86400 gives 1970-01-02 00:00:00 UTC, and negative values give times before the
        /// epoch.
        /// </summary>
        public DateTime FromUnixTime(long unixTime)
        {
            DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return start.AddSeconds(unixTime);
        }

        public long ToUnixTime(DateTime date)
        {
            DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // DateTime subtraction ignores Kind, so a local time is measured as if it were UTC;
            // Convert.ToInt64 rounds fractional seconds, so 1.5 becomes 2.
            return Convert.ToInt64((date - start).TotalSeconds);
        }
    }
}
