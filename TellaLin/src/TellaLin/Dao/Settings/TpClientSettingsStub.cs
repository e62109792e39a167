/*
 * Serializable client display settings: the viewing system, plus switches for showing weekends,
 * holidays and breaks. The two IsViewingSystem properties are derived from the single stored enum
 * value and are not stored.
 */
using System;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Settings
{
    [Serializable]
    public class TpClientSettingsStub : EntityStub, ITpClientSettings
    {
        public TpClientSettingsStub() { }

        private ViewingSystem viewingSystem;

        public ViewingSystem ViewingSystem
        {
            get { return viewingSystem; }
            set { viewingSystem = value; }
        }

        /// <summary>
        /// True only for ViewingSystem.System100. Any other value, including System60, gives false.
        /// </summary>
        public bool IsViewingSystem100
        {
            get { return viewingSystem == ViewingSystem.System100; }
        }

        /// <summary>
        /// True only for ViewingSystem.System60.
        /// </summary>
        public bool IsViewingSystem60
        {
            get { return viewingSystem == ViewingSystem.System60; }
        }

        private bool showWeekends;

        public bool ShowWeekends
        {
            get { return showWeekends; }
            set { showWeekends = value; }
        }

        private bool showHolidays;

        public bool ShowHolidays
        {
            get { return showHolidays; }
            set { showHolidays = value; }
        }

        private bool showBreaks;

        public bool ShowBreaks
        {
            get { return showBreaks; }
            set { showBreaks = value; }
        }
    }
}
