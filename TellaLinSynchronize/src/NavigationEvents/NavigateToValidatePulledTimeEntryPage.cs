/*
 * Message that hands the access code, the e-mail address, the downloaded time entries and the
 * projects and common tasks they reference to the validation page.
 */
using System.Collections.Generic;
using TellaLin.Synchronize.TpCloudSyncService;

namespace TellaLin.Synchronize.NavigationEvents
{
    /// <summary>
    /// =>
    /// We navigate to the page that shows the downloaded time entries and asks for the target profile.
    /// </summary>
    public class NavigateToValidatePulledTimeEntryPage
    {
        /// <summary>
        /// These lists use the types brought in by the TpCloudSyncService import.
        /// NavigateToSynchronizeTimeEntryPage instead carries Core.Services types, with
        /// TimeEntrySaveDto for the entries. All references are stored as given.
        /// </summary>
        public NavigateToValidatePulledTimeEntryPage(string accessCode, string emailAdress, List<TimeEntryDto> timeEntries, List<ProjectDto> referencedProjects, List<TaskDto> referencedCommonTasks)
        {
            AccessCode = accessCode; EmailAdress = emailAdress; TimeEntries = timeEntries;
            ReferencedProjects = referencedProjects; ReferencedCommonTasks = referencedCommonTasks;
        }
        public string AccessCode { get; private set; }
        public string EmailAdress { get; private set; }
        public List<TimeEntryDto> TimeEntries { get; private set; }
        public List<ProjectDto> ReferencedProjects { get; private set; }
        public List<TaskDto> ReferencedCommonTasks { get; private set; }
    }
}
