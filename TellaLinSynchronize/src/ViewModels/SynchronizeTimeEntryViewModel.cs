/*
 * Runs a wizard page that applies time entries, together with their referenced projects and common
 * tasks, through a duplex sync service and afterwards confirms the transfer with the cloud sync
 * service using the access code. InitializePage resets Progress, Error and the flags, sets the
 * authentication identity and calls ApplyTimeEntries from a thread-pool thread, keeping the client
 * in SyncService. ProgressCallback forwards percent values, records failures and, on success,
 * publishes MarkAsSynchronized; Handle then starts BeginMarkAsProcessed and MarkAsProcessed
 * finishes the page state.
 */
using System;
using System.Linq;
using System.ServiceModel;

namespace TellaLin.Synchronize.ViewModels
{
    using System.Threading;
    using TellaLin.Common.Wpf.EventAggregation;
    using TellaLin.Common.Wpf.ViewModel;
    using TellaLin.Synchronize.Core;
    using TellaLin.Synchronize.Entities;
    using TellaLin.Synchronize.NavigationEvents;
    using TellaLin.Synchronize.TpCloudSyncService;
    using TellaLin.Wpf.Common.UI.Core;

    using TpSyncServiceClient = TellaLin.Synchronize.TpCloudSyncService.TpSyncServiceClient;
    using TpSyncServiceClient2 = TellaLin.Synchronize.TpSyncService.TpSyncServiceClient;

    public class SynchronizeTimeEntryViewModel : TpAssistantViewModel, IHandleMessage<MarkAsSynchronized>
    {
        public override void Initialize()
        {
            // IsNextStepEnabled and IsPreviousStepEnabled have no setters, so these links are what
            // raise their change notifications when IsLoading or IsDefective change.
            AddDependentNotification(() => IsLoading, () => IsNextStepEnabled);
            AddDependentNotification(() => IsLoading, () => IsPreviousStepEnabled);
            AddDependentNotification(() => IsDefective, () => IsPreviousStepEnabled);
        }

        public override void InitializePage(object extraData)
        {
            base.InitializePage(extraData);

            // Without navigation data nothing is reset or started; non-null data must be a
            // NavigateToSynchronizeTimeEntryPage or the cast throws.
            if (extraData == null)
            {
                return;
            }

            // Deaktiviert zur Sicherheit den Weiter Button
            Progress = 0;
            Error = null;
            InitializationData = (NavigateToSynchronizeTimeEntryPage)extraData;
            IsLoading = true;
            SynchronizationFinished = false;

            // The identity is set before the work item is queued so that the Authentication object
            // passed to ApplyTimeEntries already carries it.
            MelneTixServiceLocator.Authentication.Identity = InitializationData.TargetIdentity;            

            // ApplyTimeEntries is a synchronous call, so it is moved to a thread-pool thread to
            // keep the calling thread responsive.
            System.Threading.ThreadPool.QueueUserWorkItem( (cb) =>
                                                               {
                                                                   MelneTixServiceLocator.TpSyncService(new ProgressCallback(this), service =>
                                                                   {
                                                                       // Assigned first, since the callback methods use
                                                                       // Parent.SyncService and may be invoked before
                                                                       // ApplyTimeEntries returns.
                                                                       SyncService = service;
                                                                       service.ApplyTimeEntries(MelneTixServiceLocator.Authentication, InitializationData.TimeEntries.ToArray(), InitializationData.ReferencedProjects.ToArray(), InitializationData.ReferencedCommonTasks.ToArray());
                                                                   });
                                                               });
        }

        public override bool IsNextStepEnabled
        {
            get
            {
                return !IsLoading;
            }
        }

        public override bool IsPreviousStepEnabled
        {
            get
            {
                // Example: IsLoading true with IsDefective true still allows going back; IsLoading
                // true with IsDefective false does not.
                return !IsLoading || IsDefective;
            }
        }

        public override void NextStep()
        {
            EventAggregator.PublishMessage(new TellaLin.Common.Wpf.Events.CloseApplicationCommand(false));
        }

        public int Progress
        {
            get
            {
                return GetPropertyValue(() => Progress);
            }
            set
            {
                SetPropertyValue(() => Progress, value);
            }
        }
        
        TpSyncServiceClient2 SyncService
        {
            get;
            set;
        }

        NavigateToSynchronizeTimeEntryPage InitializationData
        {
            get;
            set;
        }

        /// <summary>
        /// Called after SyncSucceeded publishes MarkAsSynchronized; IsLoading is still true at this
        /// point and is cleared in MarkAsProcessed.
        /// </summary>
        public void Handle(MarkAsSynchronized message)
        {
            // Synchronisierungsvorgang auf empfangender Seite abschließen
            MelneTixServiceLocator.TpCloudSyncService((service) =>
                service.BeginMarkAsProcessed(
                    InitializationData.AccessCode,
                    async => MarkAsProcessed(service, async),
                    null
                    ));
        }

        /// <summary>
        /// Ermittelt den Ausgang der Ausführung von <see cref="TpSyncServiceClient.BeginMarkAsProcessed"/>.
        /// </summary>
        /// <param name="service">Proxy aus denen der Service genutzt wird.</param>
        /// <param name="async">Result Daten aus asynchoner Ausführung</param>
        private void MarkAsProcessed(TpSyncServiceClient service, IAsyncResult async)
        {
            TpSyncFault fault = null;
            SecuredWebCall(
                service,
                () =>
                {
                    fault = service.EndMarkAsProcessed(async);
                });

            // On a fault only Error changes; otherwise Progress becomes 110 and
            // SynchronizationFinished true. IsLoading is cleared in both cases, enabling Next.
            if (fault != null)
            {
                Error = fault.TranslateFaultReason();
            }
            else
            {
                Progress = 110;
                SynchronizationFinished = true;
            }
            IsLoading = false;
        }

        public bool SynchronizationFinished
        {
            get
            {
                return GetPropertyValue(() => SynchronizationFinished);
            }
            set
            {
                SetPropertyValue(() => SynchronizationFinished, value);
            }
        }

        /// <summary>
        /// Callbacks may arrive during the outstanding ApplyTimeEntries call and are not marshalled
        /// to the UI thread, so parent properties are set from WCF threads.
        /// </summary>
        [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Reentrant, UseSynchronizationContext = false)]
        public class ProgressCallback : TpSyncService.ITpSyncServiceCallback
        {
            private SynchronizeTimeEntryViewModel Parent
            {
                get;
                set;
            }

            public ProgressCallback(SynchronizeTimeEntryViewModel parentViewModel)
            {
                Parent = parentViewModel;
            }

            #region ITpSyncServiceCallback Members

            /// <summary>
            /// Aborts the client instead of closing it and ends loading; SynchronizationFinished
            /// stays false and the cloud service is not notified.
            /// </summary>
            public void SyncFailed(TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault)
            {
                Parent.Error = fault.Message;
                Parent.SyncService.Abort();
                Parent.IsLoading = false;
            }

            public void SyncSucceeded()
            {
                // Closing comes before publishing, so the duplex client is finished before the
                // confirmation to the receiving side starts.
                Parent.SyncService.Close();
                Parent.EventAggregator.PublishMessage(new MarkAsSynchronized());
            }

            public void SyncProgress(int percent)
            {
                Parent.Progress = percent;
            }

            #endregion
        }
    }

}
