/*
 * Receives the sync service's callbacks and lets a test wait for the end. SyncSucceeded or
 * SyncFailed records the outcome and sets the event that WaitForEnd blocks on, while SyncProgress
 * only keeps the latest percent. The event is manual-reset and never reset, so each instance
 * serves one sync.
 */
using System;
using System.Threading;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Synchronize.TpSyncService;

namespace TellaLin.Core.Services.NUnits
{
    public class SyncCallback : ITpSyncServiceCallback
    {
        private readonly ManualResetEvent ended = new ManualResetEvent(false);

        public bool Succeeded { get; private set; }

        public TpFault Fault { get; private set; }

        public int Percent { get; private set; }

        /// <summary>Waits a minute at most for SyncSucceeded or SyncFailed.</summary>
        public bool WaitForEnd()
        {
            return ended.WaitOne(TimeSpan.FromMinutes(1));
        }

        public void SyncFailed(TpFault fault)
        {
            Fault = fault;
            ended.Set();
        }

        public void SyncSucceeded()
        {
            Succeeded = true;
            ended.Set();
        }

        public void SyncProgress(int percent)
        {
            // Progress does not set the event, so waiting goes on until one of the end calls
            // arrives.
            Percent = percent;
        }
    }
}
