/*
 * Extends the basic time entry with break start, break end and lock times, and computes current
 * work time as the entry's duration minus its stored BreakTime100, clamped so it never drops below
 * zero.
 */
using System;

namespace TellaLin.Dao.TimeEntries
{
    [Serializable]
    public class ActiveTimeEntryStub : TimeEntryStub, IActiveTimeEntry
    {
        private DateTime breakStartTime;

        private DateTime breakEndTime;

        #region IActiveTimeEntry Members

        public DateTime BreakStartTime
        {
            get { return breakStartTime; }
            set { breakStartTime = value; }
        }

        public DateTime BreakEndTime
        {
            get { return breakEndTime; }
            set { breakEndTime = value; }
        }

        public double CurrentWorktime100
        {
            get
            {
                // Example: a Duration100 of 2.5 with a BreakTime100 of 3.0 gives -0.5, which
                // becomes 0.
                double result = Duration100 - BreakTime100;
                if (result < 0)
                    result = 0;
                return result;
            }
        }

        public DateTime LockTime { get; set; }

        #endregion
    }
}
