using System.Collections.ObjectModel;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Wpf.Common.UI.Entities;

namespace TellaLin.Wpf.Common.UI.NavigationEvents
{
   /// <summary>
   /// =>
   /// We navigate to the edit-time-entry-view with the entry to edit and the projects and common tasks to choose from.
   /// </summary>
   public class NavigateToEditTimeEntryView
   {
      public NavigateToEditTimeEntryView(TimeEntryDto timeEntry, ObservableCollection<ProjectItem> projects,
                                         ObservableCollection<TaskItem> commonTasks, TpAuthentication authentication)
      {
         TimeEntry = timeEntry; Projects = projects; CommonTasks = commonTasks; Authentication = authentication;
      }
      public TimeEntryDto TimeEntry { get; private set; }
      public ObservableCollection<ProjectItem> Projects { get; private set; }
      public ObservableCollection<TaskItem> CommonTasks { get; private set; }
      public TpAuthentication Authentication { get; private set; }
   }
}
