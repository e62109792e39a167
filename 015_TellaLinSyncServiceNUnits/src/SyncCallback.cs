using System;
using System.Threading;
using TellaLin.SyncService.Core;
using TellaLin.SyncService.NUnits.TpSyncService;

namespace TellaLin.SyncService.NUnits {
    public class SyncCallback : ITpSyncServiceCallback {

        public ManualResetEvent EndCallbackEvent { get; private set; }

        public SyncCallback() {
            EndCallbackEvent = new ManualResetEvent(false);
        }
        
        public void SyncFailed(TpFault fault) {
            Console.WriteLine("Sync failed: " + fault.Message);
            EndCallbackEvent.Set();
        }

        public void SyncSucceeded() {
            Console.WriteLine("Sync succeeded");
            EndCallbackEvent.Set();
        }

        public void SyncProgress(int percent) {
            Console.WriteLine(percent + "% Sync");
        }
    }
}
