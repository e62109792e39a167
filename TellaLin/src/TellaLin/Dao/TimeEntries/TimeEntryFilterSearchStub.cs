/*
 * Serializable search criteria that add a user id, a confidentiality level and a deep-load flag to
 * the inherited criteria. Each one is a plain field-backed property with no checks and no derived
 * values.
 */
using System;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.TimeEntries
{
    [Serializable]
    public class TimeEntryFilterSearchStub : SearchCriteriaStub, ITimeEntryFilterSearch
    {
        private Guid userId;
        private Confidentiality confidentiality;
        private bool deepLoad;

        public Guid UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        public Confidentiality Confidentiality
        {
            get { return confidentiality; }
            set { confidentiality = value; }
        }

        public bool DeepLoad
        {
            get { return deepLoad; }
            set { deepLoad = value; }
        }
    }
}
