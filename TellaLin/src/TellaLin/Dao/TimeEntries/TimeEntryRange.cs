/*
 * Holds the first and last entry times as public nullable fields, so either one can be left unset.
 */
using System;

namespace TellaLin.Dao.TimeEntries
{
    [Serializable]
    public class TimeEntryRange
    {
        public DateTime? FirstEntry;

        public DateTime? LastEntry;
    }
}
