namespace TellaLin.Watcher.NavigationEvents
{
   /// <summary>
   /// =>
   /// We navigate to the trial-license-expires-view.
   /// </summary>
   public class NavigateToTrialLicenseExpiredView
   {
   }
}
