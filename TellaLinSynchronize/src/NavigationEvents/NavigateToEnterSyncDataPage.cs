using TellaLin.Synchronize.Entities;

namespace TellaLin.Synchronize.NavigationEvents
{
    /// <summary>
    /// =>
    /// We navigate to the page where the user enters the e-mail address and access code of a download.
    /// </summary>
    public class NavigateToEnterSyncDataPage
    {
        public NavigateToEnterSyncDataPage(SynchronizationMode syncMode) { SyncMode = syncMode; }
        public SynchronizationMode SyncMode { get; private set; }
    }
}
