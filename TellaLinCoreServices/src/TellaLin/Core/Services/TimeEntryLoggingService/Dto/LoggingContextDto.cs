using System;
using System.Runtime.Serialization;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;

namespace TellaLin.Core.Services.TimeEntryLoggingService.Dto
{
    /// <summary>
    /// What a recording client shows: the active entry, today's entries, the projects and common tasks to record on,
    /// the recording settings, and the project and task last used (proposed when nothing is recorded).
    /// </summary>
    [DataContract]
    public class LoggingContextDto
    {
        [DataMember]
        public ActiveTimeEntryDto ActiveTimeEntry { get; set; }

        [DataMember]
        public TimeEntryDto[] TodayEntries { get; set; }

        [DataMember]
        public ProjectDto[] ActiveProjects { get; set; }

        [DataMember]
        public TaskDto[] CommonTasks { get; set; }

        [DataMember]
        public LoggingSettingsDto Settings { get; set; }

        [DataMember]
        public Guid? ProposedProjectId { get; set; }

        [DataMember]
        public Guid? ProposedTaskId { get; set; }
    }
}
