/*
 * Immutable message that carries the downloaded time entries, the projects and common tasks they
 * reference, the access code, the e-mail address and the target identity to the synchronize page.
 */
using System.Collections.Generic;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;

namespace TellaLin.Synchronize.NavigationEvents
{
    /// <summary>
    /// =>
    /// We navigate to the page that applies the downloaded time entries to the target profile.
    /// </summary>
    public class NavigateToSynchronizeTimeEntryPage
    {
        /// <summary>
        /// Unlike NavigateToSynchronizeProjectsPage, which reads the logged-on identity itself,
        /// this message takes the target identity from its caller. The lists are stored by
        /// reference, so later changes made through the sender's lists are seen here too.
        /// </summary>
        public NavigateToSynchronizeTimeEntryPage(string accessCode, string emailAdress, string targetIdentity, List<TimeEntrySaveDto> timeEntries, List<ProjectDto> referencedProjects, List<TaskDto> referencedCommonTasks)
        {
            AccessCode = accessCode; EmailAdress = emailAdress; TargetIdentity = targetIdentity; TimeEntries = timeEntries;
            ReferencedProjects = referencedProjects; ReferencedCommonTasks = referencedCommonTasks;
        }
        public string AccessCode { get; private set; }
        public string EmailAdress { get; private set; }
        public string TargetIdentity { get; private set; }
        public List<TimeEntrySaveDto> TimeEntries { get; private set; }
        public List<ProjectDto> ReferencedProjects { get; private set; }
        public List<TaskDto> ReferencedCommonTasks { get; private set; }
    }
}
