namespace TellaLin.Watcher.NavigationEvents
{
   /// <summary>
   /// =>
   /// We navigate to the stop-watch-view.
   /// </summary>
   public class NavigateToStopWatchView
   {
   }
}
