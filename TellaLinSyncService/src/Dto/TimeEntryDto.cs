/*
 * One recorded work period. It links to its project and task by Guid instead of holding them, and
 * carries logon and logoff times, break time, paid state and an entry type from the data layer.
 */
using System;
using System.Runtime.Serialization;
using TellaLin.Dao.TimeEntries;

namespace TellaLin.SyncService.Dto
{
    [DataContract]
    public class TimeEntryDto : EntityDto
    {
        [DataMember]
        public Guid ProjectId { get; set; }

        [DataMember]
        public Guid TaskId { get; set; }

        [DataMember]
        public string LogonName { get; set; }

        [DataMember]
        public DateTime LogonTime { get; set; }

        [DataMember]
        public DateTime LogoffTime { get; set; }

        [DataMember]
        public bool HasBeenPaid { get; set; }

        [DataMember]
        public TimeEntryType Usage { get; set; }

        [DataMember]
        public double BreakTime { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
