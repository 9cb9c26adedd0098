/*
 * Converts between DateTimeOffset and Unix seconds, with MinValue and MaxValue mapped to -1 and
 * any negative number mapped back to a caller-given default. The two long conversions give the
 * same number, because Unix seconds do not depend on the offset.
 */
using System;

namespace telsalia.licensing.extensions
{
    internal static class DateTimeOffsetExtensions
    {
        internal static long ToLicensingLong(this DateTimeOffset dateTimeOffset)
        {
            if (dateTimeOffset == DateTimeOffset.MinValue)
            {
                return -1;
            }

            if (dateTimeOffset == DateTimeOffset.MaxValue)
            {
                return -1;
            }

            return dateTimeOffset.ToUniversalTime().ToUnixTimeSeconds();
        }

        /// <summary>
        /// Returns the time converted to local time; for example, 60 gives one minute after the
        /// Unix epoch.
        /// </summary>
        internal static DateTimeOffset ToLicensingDateTime(this long value, DateTimeOffset defaultTime)
        {
            if (value < 0L)
            {
                return defaultTime;
            }

            return DateTimeOffset.FromUnixTimeSeconds(value).ToLocalTime();
        }

        internal static long ToLicensingLongLocalTime(this DateTimeOffset dateTimeOffset)
        {
            if (dateTimeOffset == DateTimeOffset.MinValue)
            {
                return -1;
            }

            if (dateTimeOffset == DateTimeOffset.MaxValue)
            {
                return -1;
            }

            return dateTimeOffset.ToUnixTimeSeconds();
        }

        /// <summary>
        /// Unlike ToLicensingDateTime, the result keeps a zero offset and is not converted to local
        /// time.
        /// </summary>
        internal static DateTimeOffset ToLicensingDateTimeLocalTime(this long value, DateTimeOffset defaultTime)
        {
            if (value < 0L)
            {
                return defaultTime;
            }

            return DateTimeOffset.FromUnixTimeSeconds(value);
        }
    }
}
