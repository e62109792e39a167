/*
 * Time frames for summary searches, with aliases that reuse earlier numbers.
 */
namespace TellaLin.Dao.Users
{
    public enum TimeFrameFiltering
    {
        AllEntries = 0,
        UserDefined = 1,
        CurrentMonth = 2,
        CurrentYear = 3,
        PreviousMonth = 4,
        PreviousYear = 5,
        Last3Month = 6,
        Last6Month = 7,
        TimeSpan = UserDefined,
        /// <summary>
        /// Currentmonth differs from CurrentMonth only in letter case and shares its value.
        /// </summary>
        Currentmonth = CurrentMonth,
        None = AllEntries,
        Month = CurrentMonth,
        /// <summary>
        /// The week, 30-day and Today frames are numbered 8 to 11 after the aliases, so the numbers
        /// don't follow the order of the frames.
        /// </summary>
        CurrentWeek = 8,
        PreviousWeek = 9,
        Last30Days = 10,
        Today = 11
    }
}
