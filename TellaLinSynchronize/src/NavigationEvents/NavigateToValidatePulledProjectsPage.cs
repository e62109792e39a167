/*
 * Message that hands the access code, the e-mail address and the downloaded projects and common
 * tasks to the page that shows them.
 */
using System.Collections.Generic;
using TellaLin.Synchronize.TpCloudSyncService;

namespace TellaLin.Synchronize.NavigationEvents
{
    /// <summary>
    /// =>
    /// We navigate to the page that shows the downloaded projects.
    /// </summary>
    public class NavigateToValidatePulledProjectsPage
    {
        /// <summary>
        /// The lists are stored by reference without copying. The download's access code and
        /// address travel with them.
        /// </summary>
        public NavigateToValidatePulledProjectsPage(string accessCode, string emailAdress, List<ProjectDto> projects, List<TaskDto> commonTasks)
        {
            AccessCode = accessCode; EmailAdress = emailAdress; Projects = projects; CommonTasks = commonTasks;
        }
        public string AccessCode { get; private set; }
        public string EmailAdress { get; private set; }
        public List<ProjectDto> Projects { get; private set; }
        public List<TaskDto> CommonTasks { get; private set; }
    }
}
