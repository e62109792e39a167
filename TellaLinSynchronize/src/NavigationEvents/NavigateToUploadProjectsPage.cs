using System.Collections.Generic;
using TellaLin.Core.Services.ProjectService.Dto;

namespace TellaLin.Synchronize.NavigationEvents
{
    /// <summary>
    /// =>
    /// We navigate to the page that pushes the chosen projects to the cloud.
    /// </summary>
    public class NavigateToUploadProjectsPage
    {
        public NavigateToUploadProjectsPage(IEnumerable<ProjectDto> projects, IEnumerable<TaskDto> commonTasks, string email, string userName)
        {
            Projects = projects; CommonTasks = commonTasks; Email = email; UserName = userName;
        }
        public IEnumerable<ProjectDto> Projects { get; private set; }
        public IEnumerable<TaskDto> CommonTasks { get; private set; }
        public string Email { get; private set; }
        public string UserName { get; private set; }
    }
}
