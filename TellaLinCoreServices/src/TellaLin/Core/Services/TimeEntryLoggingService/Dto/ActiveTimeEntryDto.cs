/*
 * Carries the running time entry to clients as a data contract. The logging service fills it from
 * the loaded active entry, and ValidateAndSaveActiveTimeEntry reads ProjectId, TaskId,
 * Description, LogonTime and BreakTime back from it to change that entry.
 */
using System;
using System.Runtime.Serialization;
using TellaLin.Core.Services.Core.Dto;
using TellaLin.Dao.Enums;

namespace TellaLin.Core.Services.TimeEntryLoggingService.Dto
{
    /// <summary>The entry being recorded, and whether work or a break is recorded.</summary>
    [DataContract]
    public class ActiveTimeEntryDto : AuditEntityDto
    {
        [DataMember]
        public TimeEntryLoggingState LoggingState { get; set; }

        [DataMember]
        public Guid ProjectId { get; set; }

        [DataMember]
        public string ProjectName { get; set; }

        [DataMember]
        public Guid TaskId { get; set; }

        [DataMember]
        public string TaskName { get; set; }

        [DataMember]
        public DateTime LogonTime { get; set; }

        [DataMember]
        public DateTime BreakStartTime { get; set; }

        /// <summary>
        /// Written into the active entry's BreakTime100 when ValidateAndSaveActiveTimeEntry saves
        /// it.
        /// </summary>
        [DataMember]
        public double BreakTime { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public long TextColor { get; set; }

        [DataMember]
        public long BackgroundColor { get; set; }
    }
}
