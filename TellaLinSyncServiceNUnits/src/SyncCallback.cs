/*
 * Collects what the sync service reports through its callback: progress goes to Percent, a failure
 * to Fault, and either end sets EndCallbackEvent, which WaitForEnd blocks on.
 */
using System;
using System.Threading;
using TellaLin.SyncService.Core;
using TellaLin.SyncService.NUnits.TpSyncService;

namespace TellaLin.SyncService.NUnits {
    public class SyncCallback : ITpSyncServiceCallback {

        public ManualResetEvent EndCallbackEvent { get; private set; }

        /// <summary>
        /// Stays null after SyncSucceeded, so a null Fault once WaitForEnd returned true means
        /// success.
        /// </summary>
        public TpFault Fault { get; private set; }

        public int Percent { get; private set; }

        /// <summary>Waits a minute at most for SyncSucceeded or SyncFailed; false where neither came.</summary>
        public bool WaitForEnd() {
            return EndCallbackEvent.WaitOne(TimeSpan.FromMinutes(1));
        }

        public SyncCallback() {
            // Manual-reset: once set it stays set, so a wait after the end returns at once.
            EndCallbackEvent = new ManualResetEvent(false);
        }
        
        public void SyncFailed(TpFault fault) {
            Console.WriteLine("Sync failed: " + fault.Message);
            Fault = fault;
            EndCallbackEvent.Set();
        }

        public void SyncSucceeded() {
            Console.WriteLine("Sync succeeded");
            EndCallbackEvent.Set();
        }

        public void SyncProgress(int percent) {
            Console.WriteLine(percent + "% Sync");
            Percent = percent;
        }
    }
}
