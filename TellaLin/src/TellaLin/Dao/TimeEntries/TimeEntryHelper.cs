/*
 * Shared time entry calculations: the elapsed span of an entry, the number of calendar days it
 * covers, and the text form of an hour value in either viewing system.
 */
using System;
using PrilaVia.Utils;
using TellaLin.Dao.Settings;

namespace TellaLin.Dao.TimeEntries
{
    public static class TimeEntryHelper
    {
        public static TimeSpan DurationTimeSpan(ITimeEntry entry)
        {
            TimeSpan result;
            // A LogoffTime of DateTime.MinValue marks an open entry, which is measured up to the
            // current local time. A negative span, such as a start in the future, is clamped to
            // zero.
            if (entry.LogoffTime.Equals(DateTime.MinValue))
                result = DateTime.Now - entry.LogonTime;
            else
                result = entry.LogoffTime - entry.LogonTime;

            if (result.Ticks < 0)
                result = new TimeSpan(0);

            return result;
        }

        public static int CalculateDays(ITimeEntry entry)
        {
            int result;

            result = (entry.LogoffTime.Date - entry.LogonTime.Date).Days + 1;

            // An end at exactly midnight does not count its own day. From 08:00 on day one to
            // 00:00 on day three gives 2 + 1 = 3, then 2. Milliseconds are not checked.
            if (entry.LogoffTime.Hour == 0 && entry.LogoffTime.Minute == 0 && entry.LogoffTime.Second == 0)
                result--;

            return result;
        }

        public static string ToString(double time, ViewingSystem viewingSystem)
        {
            var result = " ";

            // Zero gives a single space, and so does any viewing system without a case below.
            if (time == 0)
                return result;

            switch (viewingSystem)
            {
                case ViewingSystem.System60:
                    var timeSpan = time.ToTimeSpan();
                    // TotalHours is truncated, not wrapped at 24, so long spans show more than 24
                    // hours. System100 shows decimal hours, so 1.5 prints as 1.50 h.
                    result = ((int)timeSpan.TotalHours).ToString("00") + ":" + timeSpan.Minutes.ToString("00") + " h";
                    break;
                case ViewingSystem.System100:
                    result = time.ToString("0.00") + " h";
                    break;
            }

            return result;
        }
    }
}
