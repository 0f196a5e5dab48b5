/*
 * Gives the current time converted into the zone the host registers as "Pakistan Standard Time";
 * the zone is looked up again on every read and kept in _time.
 */
using System;

namespace Garnodex.Utility
{
    public static class TimeZoneUtility
    {
        static TimeZoneInfo _time;
        public static DateTime PakistanTime
        {
            get
            {
                _time = TimeZoneInfo.FindSystemTimeZoneById("Pakistan Standard Time");
                DateTime localdatetime = TimeZoneInfo.ConvertTime(DateTime.Now, _time);
                return localdatetime;
            }
        }
    }
}
