/*
 * Message that carries the chosen time entries, the projects and common tasks they reference, and
 * the e-mail address and user name entered for the upload to the upload page.
 */
using System.Collections.Generic;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;

namespace TellaLin.Synchronize.NavigationEvents
{
    /// <summary>
    /// =>
    /// We navigate to the page that pushes the chosen time entries to the cloud.
    /// </summary>
    public class NavigateToUploadTimeEntryPage
    {
        /// <summary>
        /// The sequences are kept as given. A lazily built query passed in runs only when the
        /// upload page enumerates it, and again on every enumeration.
        /// </summary>
        public NavigateToUploadTimeEntryPage(IEnumerable<TimeEntryDto> timeEntries, IEnumerable<ProjectDto> referencedProjects, IEnumerable<TaskDto> referencedCommonTasks, string email, string userName)
        {
            TimeEntries = timeEntries; ReferencedProjects = referencedProjects; ReferencedCommonTasks = referencedCommonTasks;
            Email = email; UserName = userName;
        }
        public IEnumerable<TimeEntryDto> TimeEntries { get; private set; }
        public IEnumerable<ProjectDto> ReferencedProjects { get; private set; }
        public IEnumerable<TaskDto> ReferencedCommonTasks { get; private set; }
        public string Email { get; private set; }
        public string UserName { get; private set; }
    }
}
