/*
 * Turns decimal hours into time spans or times of day, puts one value's time of day onto another's
 * date, and finds month bounds and the nearest given weekday around a date.
 */
using System;

namespace PrilaVia.Utils
{
    /// <summary>Conversions between decimal hours, times of day and calendar dates.</summary>
    public static class TimeHelper
    {
        public static DateTime ToDateTime(double hours)
        {
            return DateTime.MinValue.Add(ToTimeSpan(hours));
        }

        public static TimeSpan ToTimeSpan(this double hours)
        {
            // Rounds to whole seconds. For example, 1.5 hours gives 5400 s, and 0.0001 hours (0.36
            // s) gives zero.
            return TimeSpan.FromSeconds(Math.Round(hours * 3600));
        }

        public static DateTime MergeDateTime(this DateTime date, DateTime time)
        {
            return date.Date.Add(time.TimeOfDay);
        }

        public static DateTime FirstDateInMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        public static DateTime LastDateInMonth(DateTime date)
        {
            return FirstDateInMonth(date).AddMonths(1).AddDays(-1);
        }

        public static DateTime PreviousWeekday(DayOfWeek weekday, DateTime date)
        {
            // Goes back 0 to 6 days, and the date itself counts. For example, from a Wednesday (3)
            // looking for a Monday (1), (3 - 1 + 7) % 7 = 2 days back.
            return date.AddDays(-(((int)date.DayOfWeek - (int)weekday + 7) % 7));
        }

        public static DateTime NextWeekday(DayOfWeek weekday, DateTime date)
        {
            return date.AddDays(((int)weekday - (int)date.DayOfWeek + 7) % 7);
        }
    }
}
