using System;
using System.Runtime.Serialization;
using TellaLin.Core.Services.Core.Dto;
using TellaLin.Dao.TimeEntries;

namespace TellaLin.Core.Services.TimeEntryService.Dto
{
    /// <summary>A time entry as the clients show it, with its project's and task's names and colours.</summary>
    [DataContract]
    public class TimeEntryDto : AuditEntityDto
    {
        [DataMember]
        public Guid ProjectId { get; set; }

        [DataMember]
        public string ProjectName { get; set; }

        [DataMember]
        public Guid TaskId { get; set; }

        [DataMember]
        public string TaskName { get; set; }

        [DataMember]
        public string LogonName { get; set; }

        [DataMember]
        public DateTime LogonTime { get; set; }

        [DataMember]
        public DateTime LogoffTime { get; set; }

        [DataMember]
        public double WorkTime { get; set; }

        [DataMember]
        public double BreakTime { get; set; }

        [DataMember]
        public bool HasBeenPaid { get; set; }

        [DataMember]
        public TimeEntryType Usage { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public long TextColor { get; set; }

        [DataMember]
        public long BackgroundColor { get; set; }
    }
}
