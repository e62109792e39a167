/*
 * Carries a request to navigate to the edit-task view, tagged with an edit context Guid and
 * optionally the task to edit.
 */
using System;
using TellaLin.Core.Services.ProjectService.Dto;

namespace TellaLin.Watcher.NavigationEvents
{
   /// <summary>
   /// =>
   /// We navigate to the edit-task-view.
   /// </summary>
   public class NavigateToEditTaskView
   {
       /// <summary>
       /// With this overload Task stays null.
       /// </summary>
       public NavigateToEditTaskView(Guid editContext) { Context = editContext; }
       public NavigateToEditTaskView(Guid editContext, TaskDto task)
       {
           Task = task; Context = editContext;
       }
       public TaskDto Task { get; private set; }
       public Guid Context { get; private set; }
   }
}
