using System.Collections.Generic;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Synchronize.Core;

namespace TellaLin.Synchronize.NavigationEvents
{
    /// <summary>
    /// =>
    /// We navigate to the page that applies the downloaded projects; they go to the identity that is logged on.
    /// </summary>
    public class NavigateToSynchronizeProjectsPage
    {
        public NavigateToSynchronizeProjectsPage(string accessCode, string emailAdress, List<ProjectDto> referencedProjects, List<TaskDto> referencedCommonTasks)
        {
            AccessCode = accessCode; EmailAdress = emailAdress; TargetIdentity = MelneTixServiceLocator.Authentication.Identity;
            ReferencedProjects = referencedProjects; ReferencedCommonTasks = referencedCommonTasks;
        }
        public string AccessCode { get; private set; }
        public string EmailAdress { get; private set; }
        public string TargetIdentity { get; private set; }
        public List<ProjectDto> ReferencedProjects { get; private set; }
        public List<TaskDto> ReferencedCommonTasks { get; private set; }
    }
}
