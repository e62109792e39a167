namespace TellaLin.Watcher.NavigationEvents
{
   /// <summary>
   /// =>
   /// We navigate to the display-settings-view.
   /// </summary>
   public class NavigateToDisplaySettingsView
   {
   }
}
