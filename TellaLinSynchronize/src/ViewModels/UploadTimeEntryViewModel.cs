/*
 * Runs the upload step of the assistant: the navigation message passed to InitializePage is mapped
 * to DTOs and pushed to the cloud sync service, and the returned sync ticket is exposed through
 * bindable properties. A successful push starts a second call, UpdateLastSyncTime. On that path
 * only its callback clears IsLoading, so Next stays disabled until both calls have returned.
 * IsNextStepEnabled and IsPreviousStepEnabled are computed from SynchronizationFinished and
 * IsLoading, and NextStep publishes a message that closes the application.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using TellaLin.Common.Wpf.ViewModel;
using TellaLin.Synchronize.Core;
using TellaLin.Synchronize.Mappings;
using TellaLin.Synchronize.TpCloudSyncService;
using TellaLin.Synchronize.TpSyncInfoService;
using TellaLin.Synchronize.NavigationEvents;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Common.Wpf.Events;
using TellaLin.Common.Wpf.Commands;
using TellaLin.Wpf.Common.UI.Core;
using TellaLin.Synchronize.Entities;

namespace TellaLin.Synchronize.ViewModels
{
    public class UploadTimeEntryViewModel : TpAssistantViewModel
    {
        public UploadTimeEntryViewModel()
        {
            // The two step-enabled flags are computed, not stored, so they are linked here to each
            // stored property they read: both depend on IsLoading, and only Next depends on
            // SynchronizationFinished.
            this.AddDependentNotification(() => SynchronizationFinished, () => IsNextStepEnabled);
            this.AddDependentNotification(() => IsLoading, () => IsNextStepEnabled);
            this.AddDependentNotification(() => IsLoading, () => IsPreviousStepEnabled);
        }

        public override void InitializePage(object extraData)
        {
            base.InitializePage(extraData);

            // A null argument leaves every property as it was after the base initialization,
            // including any earlier Error.
            if(extraData == null) return;

            Error = null;
            var message = (NavigateToUploadTimeEntryPage)extraData;

            List<TimeEntryDto> timeEntriesToUpload = message.TimeEntries.Select(te => te.ToTimeEntryDto()).ToList();
            List<TaskDto> tasksToUpload = message.ReferencedCommonTasks.Select(t => t.ToTaskDto()).ToList();
            List<ProjectDto> projectsToUpload = message.ReferencedProjects.Select(p => p.ToProjectDto()).ToList();

            // Only the project list gates the upload. With zero projects nothing is sent and the
            // loading flags are not touched, while empty time entry or task lists are still pushed
            // if at least one project exists.
            if(projectsToUpload.Count == 0) return;

            IsLoading = true;
            SynchronizationFinished = false;

            MelneTixServiceLocator.TpCloudSyncService(
                (service) =>
                service.BeginPushTimeEntries(
                    Thread.CurrentThread.CurrentUICulture.Name,
                    message.Email,
                    message.UserName,
                    "TpDesktopClient",
                    timeEntriesToUpload,
                    projectsToUpload,
                    tasksToUpload,
                    async =>
                        {
                            // Declared outside the delegate so that the out value set by
                            // EndPushTimeEntries can be read after SecuredWebCall returns.
                            TpSyncFault syncFault = null;

                            SecuredWebCall(
                                service,
                                () =>
                                    {
                                        SyncTicket = service.EndPushTimeEntries(out syncFault, async);
                                    });

                            // On a fault, SynchronizationFinished keeps the false set before the
                            // push, so Next stays disabled while clearing IsLoading re-enables
                            // Previous.
                            if(syncFault != null)
                            {
                                Error = syncFault.TranslateFaultReason();
                                IsLoading = false;
                                return;
                            }

                            if (!IsDefective)
                            {
                                SynchronizationFinished = true;
                                AccessCode = SyncTicket.AccessCode;
                                Email = message.Email;
                                ExpirationDate = SyncTicket.ExpirationDate;
                                // IsLoading is left true here and is cleared in the callback of
                                // UpdateLastSyncTime, so Next becomes enabled only after that
                                // second call returns.
                                UpdateLastSyncTime();
                            }
                            else
                            {
                                IsLoading = false;
                            }
                        },
                    null));
        }

        /// <summary>
        /// Asks the sync info service to update the last sync date, then clears IsLoading once the
        /// callback has handed the result to EvaluateFault, whether or not the call succeeded. The
        /// command given to EvaluateFault calls this method again, so a retry repeats the whole
        /// request.
        /// </summary>
        private void UpdateLastSyncTime()
        {
            MelneTixServiceLocator.TpSyncInfoService(
                (service) =>
                service.BeginUpdateLastSyncDate(
                    MelneTixServiceLocator.Authentication,
                    async =>
                    {
                        TpFault fault = null;

                        bool success = SecuredWebCall(
                            service,
                            () =>
                            {
                                fault = service.EndUpdateLastSyncDate(async);
                            });

                        EvaluateFault(
                            success, 
                            fault,
                            new DynamicCommand((sender) =>
                                {
                                    UpdateLastSyncTime();
                                }),
                            MelneTixServiceLocator.Authentication);

                        IsLoading = false;
                    },
                    null));
        }

        public DateTime ExpirationDate
        {
            get { return GetPropertyValue(() => ExpirationDate); }
            set { SetPropertyValue(() => ExpirationDate, value); }
        }

        public string Email
        {
            get { return GetPropertyValue(() => Email); }
            set { SetPropertyValue(() => Email, value); }
        }

        public string AccessCode
        {
            get { return GetPropertyValue(() => AccessCode); }
            set { SetPropertyValue(() => AccessCode, value); }
        }

        public SyncTicketDto SyncTicket
        {
            get { return GetPropertyValue(() => SyncTicket); }
            set { SetPropertyValue(() => SyncTicket, value); }
        }

        public bool SynchronizationFinished
        {
            get { return GetPropertyValue(() => SynchronizationFinished); }
            set { SetPropertyValue(() => SynchronizationFinished, value); }
        }

        /// <summary>
        /// True only after a successful push followed by the end of the last-sync update, because
        /// IsLoading is cleared last.
        /// </summary>
        public override bool IsNextStepEnabled
        {
            get
            {
                return SynchronizationFinished && !IsLoading;
            }
        }

        public override bool IsPreviousStepEnabled
        {
            get
            {
                return !IsLoading;
            }
        }

        public override void NextStep()
        {
            // This is the last step and has no page to move to, so Next publishes a close message
            // instead of a navigation message.
            EventAggregator.PublishMessage(new CloseApplicationCommand(false));
        }
    }
}
