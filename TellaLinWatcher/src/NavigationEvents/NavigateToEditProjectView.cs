/*
 * Carries a request to navigate to the edit-project view, tagged with an edit context Guid and
 * optionally a project id.
 */
using System;

namespace TellaLin.Watcher.NavigationEvents
{
   /// <summary>
   /// =>
   /// We navigate to the edit-project-view.
   /// </summary>
   public class NavigateToEditProjectView
   {
      /// <summary>
      /// With this overload ProjectId keeps its default, Guid.Empty.
      /// </summary>
      public NavigateToEditProjectView(Guid editContext) { Context = editContext; }
      public NavigateToEditProjectView(Guid editContext, Guid projectId)
      {
         ProjectId = projectId; Context = editContext;
      }
      public Guid ProjectId { get; private set; }
      public Guid Context { get; private set; }
   }
}
