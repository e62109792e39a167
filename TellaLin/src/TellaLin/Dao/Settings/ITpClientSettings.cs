/*
 * Declares per-client display settings: the time system values are shown in and whether weekends,
 * holidays and breaks are shown.
 */
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Settings
{
    public enum ViewingSystem
    {
        System60 = 0,
        System100 = 1,
        /// <summary>
        /// Gregorian and Custom reuse the values of System60 and System100, so the enum has only
        /// two distinct states.
        /// </summary>
        Gregorian = System60,
        Custom = System100
    }

    public interface ITpClientSettings : IEntity
    {
        ViewingSystem ViewingSystem { get; set; }
        bool IsViewingSystem100 { get; }
        bool IsViewingSystem60 { get; }

        bool ShowWeekends { get; set; }
        bool ShowHolidays { get; set; }
        bool ShowBreaks { get; set; }
    }
}
