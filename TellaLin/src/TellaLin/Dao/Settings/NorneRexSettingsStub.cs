/*
 * Serializable bag of per-user tracking settings: reminders, inactivity, logon behaviour, break
 * recording, precision and rounding, minimum entry size and tooltip display.
 * AutomaticStartEndLogging is not stored separately but is the inverse of ShowDialogAfterLogon, so
 * the two always disagree.
 */
using System;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Settings
{
    [Serializable]
    public class NorneRexSettingsStub : EntityStub, INorneRexSettings
    {
        public NorneRexSettingsStub() { }

        private int remaindUserAfterMinutes;

        public int RemaindUserAfterMinutes
        {
            get { return remaindUserAfterMinutes; }
            set { remaindUserAfterMinutes = value; }
        }

        public double AcceptedTimeOfInactivity { get; set; }

        private bool remaindUserAfterTimeSpanActivated;

        public bool RemaindUserAfterTimeSpanActivated
        {
            get { return remaindUserAfterTimeSpanActivated; }
            set { remaindUserAfterTimeSpanActivated = value; }
        }

        private bool showDialogAfterLogon;

        public bool ShowDialogAfterLogon
        {
            get { return showDialogAfterLogon; }
            set { showDialogAfterLogon = value; }
        }

        /// <summary>
        /// Reads and writes the same stored flag as ShowDialogAfterLogon, inverted. For example,
        /// setting this to true sets ShowDialogAfterLogon to false.
        /// </summary>
        public bool AutomaticStartEndLogging
        {
            get { return !ShowDialogAfterLogon; }
            set { ShowDialogAfterLogon = !value; }
        }

		private bool recordBreakTimeAsSeparateEntries;
		public bool RecordBreakTimeAsSeparateEntries
		{
			get { return recordBreakTimeAsSeparateEntries; }
			set { recordBreakTimeAsSeparateEntries = value; }
		}

        private TpPrecision precision;

        public TpPrecision Precision
        {
            get { return precision; }
            set { precision = value; }
        }

        private int roundPrecisionInMinutes;

        public int RoundPrecisionInMinutes
        {
            get { return roundPrecisionInMinutes; }
            set { roundPrecisionInMinutes = value; }
        }

        /// <summary>
        /// TimeSpan.Zero until it is assigned.
        /// </summary>
        private TimeSpan minimumTimeEntrySize;

        public TimeSpan MinimumTimeEntrySize
        {
            get { return minimumTimeEntrySize; }
            set { minimumTimeEntrySize = value; }
        }

        /// <summary>
        /// Auto-properties; the object performs no range checks on the second or percent values.
        /// </summary>
        public TpToolTip ToolTip { get; set; }
        public int ToolTipVisibleInSeconds { get; set; }
        public int OpaquenesInPercent { get; set; }
    }
}
