using System;

namespace melveFen.Classes.plattformen
{
    /// <summary>The marketplace calls' times as Unix timestamps (seconds since 1970-01-01 UTC), which their services exchange.</summary>
    public static class Helper
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>The Unix timestamp of the time; a time not marked UTC is taken as local.</summary>
        public static double DateTimeToUnixTimestamp(DateTime dateTime)
        {
            return (dateTime.ToUniversalTime() - UnixEpoch).TotalSeconds;
        }

        /// <summary>The local time of the Unix timestamp.</summary>
        public static DateTime UnixTimestampToDateTime(int unixTimestamp)
        {
            return UnixEpoch.AddSeconds(unixTimestamp).ToLocalTime();
        }
    }
}
