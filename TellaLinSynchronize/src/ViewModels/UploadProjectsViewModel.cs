/*
 * Uploads the selected projects and common tasks to the cloud sync service and shows the resulting
 * sync ticket data. InitializePage maps the navigation message's items to DTOs, starts
 * BeginPushProjects and handles the reply in an inline callback, which stores the ticket and, on
 * success, copies its access code, expiration date and the email into bindable properties.
 * SynchronizationFinished and IsLoading together gate the Next step, which closes the application.
 */
using System;
using System.Threading;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Common.Wpf.ViewModel;
using TellaLin.Synchronize.Core;
using TellaLin.Synchronize.Entities;
using TellaLin.Synchronize.Mappings;
using TellaLin.Synchronize.NavigationEvents;
using TellaLin.Synchronize.TpCloudSyncService;
using TellaLin.Wpf.Common.UI.Core;

namespace TellaLin.Synchronize.ViewModels
{
    using System.Linq;

    using TpSyncServiceClient = TellaLin.Synchronize.TpCloudSyncService.TpSyncServiceClient;

    public class UploadProjectsViewModel : TpAssistantViewModel
    {        
        public UploadProjectsViewModel()
        {
            // Next depends on SynchronizationFinished and IsLoading, Previous only on IsLoading,
            // so these registrations make the wizard re-query the buttons when those values
            // change.
            AddDependentNotification(() => SynchronizationFinished, () => IsNextStepEnabled);
            AddDependentNotification(() => IsLoading, () => IsNextStepEnabled);
            AddDependentNotification(() => IsLoading, () => IsPreviousStepEnabled);
        }

        public override void InitializePage(object extraData)
        {
            base.InitializePage(extraData);

            // Null leaves the page as it was; any other value must be a
            // NavigateToUploadProjectsPage or the cast throws.
            if (extraData == null)
            {
                return;
            }

            Error = null;
            var message = ((NavigateToUploadProjectsPage)extraData);
            var tasksToUpload = message.CommonTasks.Select(t => t.ToTaskDto()).ToList();
            var projectsToUpload = message.Projects.Select(p => p.ToProjectDto()).ToList();

            // With no projects the method returns before IsLoading and SynchronizationFinished are
            // touched, so their earlier values stay and no tasks are uploaded even if
            // tasksToUpload is not empty.
            if (projectsToUpload.Count == 0)
            {
                return;     // Nichts zu tun !!!
            }

            IsLoading = true;
            SynchronizationFinished = false;

            // Sends the current UI culture name, the email and user name, a fixed client string
            // and both DTO lists; the lambda runs when the push completes.
            MelneTixServiceLocator.TpCloudSyncService(service =>
                service.BeginPushProjects(
                    Thread.CurrentThread.CurrentUICulture.Name,
                    message.Email,
                    message.UserName,
                    "TpDesktopClient",
                    projectsToUpload,
                    tasksToUpload,
                    async =>                     
                    {
                        TpSyncFault syncFault = null;
                        SecuredWebCall(
                            service,
                            () =>
                            {
                                SyncTicket = service.EndPushProjects(out syncFault, async);
                            });
                        
                        // A fault becomes Error; otherwise the ticket data are copied only when
                        // the page is not defective. In either failure case
                        // SynchronizationFinished stays false, so after IsLoading is cleared
                        // Previous is enabled and Next stays disabled.
                        if (syncFault != null)
                        {
                            Error = syncFault.TranslateFaultReason();
                        }
                        else
                        {
                            if (!IsDefective)
                            {
                                SynchronizationFinished = true;
                                AccessCode = SyncTicket.AccessCode;
                                Email = message.Email;
                                ExpirationDate = SyncTicket.ExpirationDate;
                            }
                        }
                        IsLoading = false;
                    },
                    null));
        }

        /// <summary>
        /// Filled from SyncTicket only after a fault-free push on a non-defective page; otherwise
        /// it keeps its earlier value.
        /// </summary>
        public DateTime ExpirationDate
        {
            get
            {
                return GetPropertyValue(() => ExpirationDate);
            }
            set
            {
                SetPropertyValue(() => ExpirationDate, value);
            }
        }

        public string Email
        {
            get
            {
                return GetPropertyValue(() => Email);
            }
            set
            {
                SetPropertyValue(() => Email, value);
            }
        }

        public string AccessCode
        {
            get
            {
                return GetPropertyValue(() => AccessCode);
            }
            set
            {
                SetPropertyValue(() => AccessCode, value);
            }
        }

        public SyncTicketDto SyncTicket
        {
            get
            {
                return GetPropertyValue(() => SyncTicket);
            }
            set
            {
                SetPropertyValue(() => SyncTicket, value);
            }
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

        public override bool IsNextStepEnabled
        {
            get
            {
                // Example: after a successful push SynchronizationFinished is true and IsLoading
                // false, so Next is enabled; while the request runs IsLoading keeps it off.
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
            EventAggregator.PublishMessage(new TellaLin.Common.Wpf.Events.CloseApplicationCommand(false));
        }
    }
}
