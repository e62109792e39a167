/*
 * Message object that carries what the edit-active-time-entry view needs: the running entry, the
 * projects and common tasks to choose from, and the caller's authentication. All values are set
 * once by the constructor and are read-only afterward.
 */
using System.Collections.ObjectModel;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.TimeEntryLoggingService.Dto;
using TellaLin.Wpf.Common.UI.Entities;

namespace TellaLin.Wpf.Common.UI.NavigationEvents
{
   /// <summary>
   /// =>
   /// We navigate to the edit-active-time-entry-view with the running entry and the projects and common tasks to choose from.
   /// </summary>
   public class NavigateToEditActiveTimeEntryView
   {
      public NavigateToEditActiveTimeEntryView(ActiveTimeEntryDto timeEntry, ObservableCollection<ProjectItem> projects,
                                               ObservableCollection<TaskItem> commonTasks, TpAuthentication authentication)
      {
         // The references are stored as given, so any later change to these collections or to the
         // DTO is seen by both the sender and the receiver.
         TimeEntry = timeEntry; Projects = projects; CommonTasks = commonTasks; Authentication = authentication;
      }
      public ActiveTimeEntryDto TimeEntry { get; private set; }
      public ObservableCollection<ProjectItem> Projects { get; private set; }
      public ObservableCollection<TaskItem> CommonTasks { get; private set; }
      public TpAuthentication Authentication { get; private set; }
   }
}
