namespace TellaLin.Watcher.NavigationEvents
{
   /// <summary>
   /// =>
   /// We navigate to the edit-projects-view.
   /// </summary>
   public class NavigateToEditProjectsView
   {
   }
}
