/*
 * Declares the settings for web update checks: whether checking is on, when it last ran, which
 * kind of check to use, and the interval in days.
 */
namespace TellaLin.UIDataModel.WebUpdate
{
    using System;


    public interface IRegWebUpdate
    {
        #region Public Properties

        bool IsWebUpdateCheckActive { get; set; }

        DateTime LastWebUpdateCheck { get; set; }

        WebUpdateCheckEnum WebUpdateCheckEnum { get; set; }

        int TimeSpanInDaysBetweenCheck { get; set; }

        /// <summary>
        /// Read-only, unlike the other members.
        /// </summary>
        bool NeedToCheckForUpdates { get; }

        #endregion
    }
}
