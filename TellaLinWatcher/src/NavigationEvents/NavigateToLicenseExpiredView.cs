namespace TellaLin.Watcher.NavigationEvents
{
   /// <summary>
   /// =>
   /// We navigate to the license-expires-view.
   /// </summary>
   public class NavigateToLicenseExpiredView
   {
   }
}
