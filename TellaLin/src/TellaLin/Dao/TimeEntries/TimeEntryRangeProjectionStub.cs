/*
 * Serializable projection of a time entry, reduced to its user id and its start and end times.
 * Each property is a plain field-backed accessor; the field logonDate holds the full date and time
 * exactly as assigned to LogonTime.
 */
using System;

namespace TellaLin.Dao.TimeEntries
{
    [Serializable]
    public class TimeEntryRangeProjectionStub : ITimeEntryRangeProjection
    {
        private Guid userId;
        private DateTime logonDate;
        private DateTime logoffTime;


        #region ITimeEntryRangeProjection Members

        public Guid UserId
        {
            get { return userId; }
            set { userId = value; }
        }


        public DateTime LogonTime
        {
            get { return logonDate; }
            set { logonDate = value; }
        }


        public DateTime LogoffTime
        {
            get { return logoffTime; }
            set { logoffTime = value; }
        }


        #endregion
    }
}
