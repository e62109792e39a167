/*
 * Carries the chosen data from a choose page to the upload data page. The constructor used decides
 * SyncMode, and with it which properties are filled.
 */
using System.Collections.Generic;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Synchronize.Entities;

namespace TellaLin.Synchronize.NavigationEvents
{
    /// <summary>
    /// =>
    /// We navigate to the page where the user enters the receiver's e-mail address and the sender of an upload.
    /// </summary>
    public class NavigateToEnterUploadDataPage
    {
        public NavigateToEnterUploadDataPage(IEnumerable<TimeEntryDto> timeEntries, IEnumerable<ProjectDto> projects, IEnumerable<TaskDto> commonTasks)
        {
            SyncMode = SynchronizationMode.UploadTimeEntries; TimeEntries = timeEntries; Projects = projects; CommonTasks = commonTasks;
        }
        /// <summary>
        /// Projects-only upload: TimeEntries is never assigned and stays null. It is filled only
        /// when SyncMode is UploadTimeEntries.
        /// </summary>
        public NavigateToEnterUploadDataPage(IEnumerable<ProjectDto> projects, IEnumerable<TaskDto> commonTasks)
        {
            SyncMode = SynchronizationMode.UploadProjects; Projects = projects; CommonTasks = commonTasks;
        }
        public SynchronizationMode SyncMode { get; private set; }
        public IEnumerable<TimeEntryDto> TimeEntries { get; private set; }
        /// <summary>
        /// Set by both constructors. The sequences are stored as given, not copied.
        /// </summary>
        public IEnumerable<ProjectDto> Projects { get; private set; }
        public IEnumerable<TaskDto> CommonTasks { get; private set; }
    }
}
