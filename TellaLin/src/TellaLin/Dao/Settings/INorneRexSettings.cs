/*
 * Declares the stored settings for timing behaviour: a reminder interval, an inactivity threshold,
 * switches for dialogs and automatic logging, how recorded times are rounded, and how long and how
 * opaque tooltips appear. The two enums pick the tooltip mode and the rounding mode.
 */
using System;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Settings
{
    public enum TpToolTip
    {
        Undefined = 0,
        DontShow = 1,
        ShowOnClick = 2,
        ShowOnMouseOver = 3,
        ShowAlways = 4,
        /// <summary>
        /// AlwaysShow shares 4 with ShowAlways, so the two compare equal, and ToString on a stored
        /// 4 may give either name.
        /// </summary>
        AlwaysShow = 4
    }

    public enum TpPrecision
    {
        Undefined = 0,
        [Obsolete]
        Second = 1,
        Minute = 2,
        Quarter = 3,
        UserDefined = 4,
        /// <summary>
        /// RoundToMinute, Minutes, RoundToQuarter and CustomRounding reuse 2, 3 and 4, so a switch
        /// can't list an alias and its base name as separate cases.
        /// </summary>
        RoundToMinute = 2,
        Minutes = 2,
        RoundToQuarter = 3,
        CustomRounding = 4,
        HundrendedsOfHour = 5
    }

    public interface INorneRexSettings : IEntity
    {
        int RemaindUserAfterMinutes { get; set; }
        double AcceptedTimeOfInactivity { get; set; }
        bool RemaindUserAfterTimeSpanActivated { get; set; }
        bool ShowDialogAfterLogon { get; set; }
        bool AutomaticStartEndLogging { get; set; }
        bool RecordBreakTimeAsSeparateEntries { get; set; }
        TpPrecision Precision { get; set; }
        int RoundPrecisionInMinutes { get; set; }
        TimeSpan MinimumTimeEntrySize { get; set; }
        TpToolTip ToolTip { get; set; }
        int ToolTipVisibleInSeconds { get; set; }
        int OpaquenesInPercent { get; set; }
    }
}
