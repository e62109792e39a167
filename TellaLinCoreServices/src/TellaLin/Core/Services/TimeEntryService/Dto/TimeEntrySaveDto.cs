using System;
using System.Runtime.Serialization;
using TellaLin.Core.Services.Core.Dto;
using TellaLin.Dao.TimeEntries;

namespace TellaLin.Core.Services.TimeEntryService.Dto
{
    /// <summary>A time entry to save whole (an entry of its own, or one that a sync brings); the clients also send a TimeEntryDto.</summary>
    [DataContract]
    [KnownType(typeof(TimeEntryDto))]
    public class TimeEntrySaveDto : AuditEntityDto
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
        public double BreakTime { get; set; }

        [DataMember]
        public bool HasBeenPaid { get; set; }

        [DataMember]
        public TimeEntryType Usage { get; set; }

        [DataMember]
        public string Description { get; set; }
    }

    /// <summary>What a user without the right to manage time entries may change of one: its project, task and text.</summary>
    [DataContract]
    public class TimeEntryRestrictedSaveDto : AuditEntityDto
    {
        [DataMember]
        public Guid ProjectId { get; set; }

        [DataMember]
        public Guid TaskId { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
