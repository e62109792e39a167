/*
 * Collects an e-mail address and an access code, then downloads time entries or projects from the
 * cloud sync service and passes the results to the next validation page. NextStep starts an
 * asynchronous Begin call whose completion callback runs PullTimeEntries or PullProjects. These
 * end the call, turn a returned fault into Error, and otherwise store the e-mail in the sync
 * settings and publish a navigation message. Handle loads those settings once navigation to this
 * page completes and prefills the address, so syncSettings stays null until then. The indexer
 * validates both inputs for IDataErrorInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using TellaLin.Business.Client;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Common.Wpf.Events;
using TellaLin.Common.Wpf.ViewModel.Attributes;
using System.Linq.Expressions;
using TellaLin.Synchronize.NavigationEvents;
using TellaLin.Synchronize.Core;
using TellaLin.Synchronize.Entities;
using TellaLin.Synchronize.Resources;
using TellaLin.Synchronize.TpCloudSyncService;
using TellaLin.UIDataModel.Settings;
using TellaLin.Wpf.Common.UI.Core;

namespace TellaLin.Synchronize.ViewModels
{
    public class EnterSyncDataViewModel : TpAssistantViewModel, IDataErrorInfo, IHandleMessage<NavigationCompletedEvent<EnterSyncDataViewModel>>
    {
        /// <summary>
        /// Loaded in Handle and shared with both pull callbacks, which save it only when the used
        /// address differs from the stored one.
        /// </summary>
        private IRegSyncSettings syncSettings;

        /// <summary>
        /// IsNextStepEnabled is computed and has no setter, so it is tied here to the two
        /// properties it reads.
        /// </summary>
        public override void Initialize()
        {
            base.AddDependentNotification(() => IsDefective, () => IsNextStepEnabled);
            base.AddDependentNotification(() => Connecting, () => IsNextStepEnabled);
        }

        public override bool IsNextStepEnabled
        {
            get
            {
                return !IsDefective && !Connecting;
            }
        }

        public override bool IsPreviousStepEnabled
        {
            get
            {
                return true;
            }
        }

        public override void NextStep()
        {
            // Connecting disables the next step until a pull callback clears it.
            Connecting = true;
            ConnectionState = Resource.Sync_EstablishConnection;

            switch (SyncMode)
            {
                case SynchronizationMode.DownloadTimeEntries:
                    // The lambda receives the service client, and the callback captures it so the
                    // matching End call can run on the same client when the operation completes.
                    MelneTixServiceLocator.TpCloudSyncService(
                        cloudSyncSerivce => cloudSyncSerivce.BeginPullTimeEntries(
                            AccessCode,
                            EMailAddress,
                            async => PullTimeEntries(cloudSyncSerivce, async), null));
                    break;
                case SynchronizationMode.DownloadProjects:
                    MelneTixServiceLocator.TpCloudSyncService(
                        cloudSyncSerivce => cloudSyncSerivce.BeginPullProjects(
                            AccessCode,
                            EMailAddress,
                            async => PullProjects(cloudSyncSerivce, async), null));
                    break;
                case SynchronizationMode.UploadTimeEntries:
                // Upload modes start no call on this page; any value outside the enum throws.
                case SynchronizationMode.UploadProjects:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override void InitializePage(object extraData)
        {
            base.InitializePage(extraData);

            // Without extra data the previous SyncMode is kept; any other payload type makes the
            // cast throw.
            if (extraData == null)
                return;

            var dataToDisplay = (NavigateToEnterSyncDataPage)extraData;

            SyncMode = dataToDisplay.SyncMode;
        }

        private void PullTimeEntries(TpSyncServiceClient service, IAsyncResult ar)
        {
            List<TimeEntryDto> timeEntries = null;
            List<ProjectDto> referencedProjects = null;
            List<TaskDto> referencedCommonTasks = null;

            ConnectionState = Resource.Sync_PullTimeEntries;

            TpSyncFault fault = null;
            // Each out list stays null if the End call inside SecuredWebCall does not complete.
            SecuredWebCall(service, () => { fault = service.EndPullTimeEntries(out timeEntries, out referencedProjects, out referencedCommonTasks, ar); });
            // Cleared before the fault check so the next step is enabled again after both success
            // and failure.
            Connecting = false;

            if (fault != null)
            {
                Error = fault.TranslateFaultReason();
                return;
            }

            // IsDefective is read again after the call, so nothing is published while a validation
            // or fault error is present.
            if (!IsDefective)
            {
                if (syncSettings != null && syncSettings.LastUsedDownloadMail != EMailAddress)
                {
                    syncSettings.LastUsedDownloadMail = EMailAddress;
                    ClientFactory.TpSyncSettingsProvider.SaveSyncSettings(syncSettings);
                }

                ConnectionState = String.Empty;

                ((IEventAggregator)EventAggregator).PublishMessage(new NavigateToValidatePulledTimeEntryPage(AccessCode, EMailAddress, timeEntries, referencedProjects, referencedCommonTasks));
            }
        }

        private void PullProjects(TpSyncServiceClient service, IAsyncResult ar)
        {
            List<ProjectDto> projects = null;
            List<TaskDto> commonTasks = null;

            ConnectionState = Resource.Sync_PullTimeEntries;

            TpSyncFault fault = null;
            // Same sequence as PullTimeEntries, but with project and common-task lists only.
            SecuredWebCall(service, () => { fault = service.EndPullProjects(out projects, out commonTasks, ar); });
            Connecting = false;

            if (fault != null)
            {
                Error = fault.TranslateFaultReason();
                return;
            }

            if (!IsDefective)
            {
                if (syncSettings != null && syncSettings.LastUsedDownloadMail != EMailAddress)
                {
                    syncSettings.LastUsedDownloadMail = EMailAddress;
                    ClientFactory.TpSyncSettingsProvider.SaveSyncSettings(syncSettings);
                }

                ConnectionState = String.Empty;

                ((IEventAggregator)EventAggregator).PublishMessage(new NavigateToValidatePulledProjectsPage(AccessCode, EMailAddress, projects, commonTasks));
            }
        }

        public string EMailAddress
        {
            get { return GetPropertyValue(() => EMailAddress); }
            set { SetPropertyValue(() => EMailAddress, value); }
        }

        public string AccessCode
        {
            get { return GetPropertyValue(() => AccessCode); }
            set { SetPropertyValue(() => AccessCode, value); }
        }

        public bool Connecting
        {
            get { return GetPropertyValue(() => Connecting); }
            set { SetPropertyValue(() => Connecting, value); }
        }

        public string ConnectionState
        {
            get { return GetPropertyValue(() => ConnectionState); }
            set { SetPropertyValue(() => ConnectionState, value); }
        }

        public SynchronizationMode SyncMode
        {
            get { return GetPropertyValue(() => SyncMode); }
            set { SetPropertyValue(() => SyncMode, value); }
        }

        /// <summary>
        /// Every query validates all fields, writes the combined messages to Error, and returns
        /// only the message for the requested property, or null when it has none.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                var fields = new Dictionary<string, string>();

                if (String.IsNullOrEmpty(EMailAddress))
                    fields.Add("EMailAddress", Resource.Validation_Email_Mandatory);
                else if (!EMailAddress.Contains("@") || EMailAddress.LastIndexOf(".") <= EMailAddress.LastIndexOf("@") || EMailAddress.EndsWith("."))
                    fields.Add("EMailAddress", Resource.Validation_Email_Valid);

                if (String.IsNullOrEmpty(AccessCode))
                    fields.Add("AccessCode", Resource.Validation_AccessCode_Mandatory);
                else if (AccessCode.Length != 6)
                    fields.Add("AccessCode", Resource.Validation_AccessCode_6Letters);

                // Joined with newlines, e.g. both fields empty gives two lines; no errors gives an
                // empty string.
                Error = String.Join("\n", fields.Values);

                string error;
                fields.TryGetValue(propertyName, out error);
                return error;
            }
        }

        string IDataErrorInfo.Error
        {
            get { return Error; }
        }

        public void Handle(NavigationCompletedEvent<EnterSyncDataViewModel> message)
        {
            // Runs after navigation completes, so the prefilled address replaces whatever was
            // entered before.
            syncSettings = ClientFactory.TpSyncSettingsProvider.LoadSyncSettings();

            if (syncSettings != null && !String.IsNullOrEmpty(syncSettings.LastUsedDownloadMail))
            {
                EMailAddress = syncSettings.LastUsedDownloadMail;
            }
        }
    }
}
