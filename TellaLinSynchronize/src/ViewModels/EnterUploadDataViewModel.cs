/*
 * Collects the recipient e-mail and sender name before uploading time entries or projects to the
 * cloud sync service. InitializePage takes the collections and the mode from the navigation
 * payload and fills the sender from the current identity. Handle loads the sync settings and
 * prefills the last upload address. NextStep stores a changed address and forwards the collections
 * with the entered data to the matching upload page. The indexer validates the address and sender
 * for IDataErrorInfo and refreshes Error on each query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TellaLin.Business.Client;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Common.Wpf.Events;
using TellaLin.Common.Wpf.ViewModel.Attributes;
using System.Linq.Expressions;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Synchronize.NavigationEvents;
using TellaLin.Synchronize.Core;
using TellaLin.Synchronize.Entities;
using TellaLin.Synchronize.Resources;
using TellaLin.UIDataModel.Settings;
using TellaLin.Wpf.Common.UI.Core;

namespace TellaLin.Synchronize.ViewModels
{
    public class EnterUploadDataViewModel : TpAssistantViewModel, IDataErrorInfo, IHandleMessage<NavigationCompletedEvent<EnterUploadDataViewModel>>
    {
        /// <summary>
        /// Null until Handle runs; NextStep then saves nothing.
        /// </summary>
        private IRegSyncSettings syncSettings;
        public EnterUploadDataViewModel()
        {
            // Ties the computed IsNextStepEnabled to IsDefective, the only property it reads.
            base.AddDependentNotification(() => IsDefective, () => IsNextStepEnabled);
        }

        public override void InitializePage(object extraData)
        {
            base.InitializePage(extraData);

            if (extraData == null)
                return;

            var dataToDisplay = (NavigateToEnterUploadDataPage)extraData;

            SyncMode = dataToDisplay.SyncMode;
            Projects = dataToDisplay.Projects;
            CommonTasks = dataToDisplay.CommonTasks;
            TimeEntries = dataToDisplay.TimeEntries;
            // The sender is prefilled from the logged-in identity and can be edited afterwards.
            SenderName = MelneTixServiceLocator.Authentication.Identity;
        }

        /// <summary>
        /// Only set from the navigation payload and passed unchanged to the upload page.
        /// </summary>
        protected IEnumerable<TimeEntryDto> TimeEntries { get; private set; }
        protected IEnumerable<ProjectDto> Projects { get; private set; }
        protected IEnumerable<TaskDto> CommonTasks { get; private set; }

        public SynchronizationMode SyncMode
        {
            get { return GetPropertyValue(() => SyncMode); }
            set { SetPropertyValue(() => SyncMode, value); }
        }

        public string EMailAddress
        {
            get { return GetPropertyValue(() => EMailAddress); }
            set { SetPropertyValue(() => EMailAddress, value); }
        }

        public string SenderName
        {
            get { return GetPropertyValue(() => SenderName); }
            set { SetPropertyValue(() => SenderName, value); }
        }

        public override bool IsNextStepEnabled
        {
            get
            {
                return !IsDefective;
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
            // Guards calls that bypass the UI, so invalid input neither saves the address nor
            // navigates.
            if (!IsNextStepEnabled)
                return;

            if (syncSettings != null && syncSettings.LastUsedUploadMail != EMailAddress)
            {
                syncSettings.LastUsedUploadMail = EMailAddress;
                ClientFactory.TpSyncSettingsProvider.SaveSyncSettings(syncSettings);
            }

            switch (SyncMode)
            {
                case SynchronizationMode.UploadTimeEntries:
                    ((IEventAggregator)EventAggregator).PublishMessage(new NavigateToUploadTimeEntryPage(TimeEntries, Projects, CommonTasks, EMailAddress, SenderName));
                    break;
                case SynchronizationMode.UploadProjects:
                    ((IEventAggregator)EventAggregator).PublishMessage(new NavigateToUploadProjectsPage(Projects, CommonTasks, EMailAddress, SenderName));
                    break;
                case SynchronizationMode.DownloadTimeEntries:
                // Download modes have no action on this page; any value outside the enum throws.
                case SynchronizationMode.DownloadProjects:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public string this[string propertyName]
        {
            get
            {
                var fields = new Dictionary<string, string>();

                if (string.IsNullOrEmpty(EMailAddress))
                {
                    fields.Add("EMailAddress", EnterUploadDataStrings.Validation_EmailIsMandatory);
                }
                else if (!EMailAddress.Contains("@") || EMailAddress.LastIndexOf(".") <= EMailAddress.LastIndexOf("@") || EMailAddress.EndsWith("."))
                    fields.Add("EMailAddress", Resource.Validation_Email_Valid);

                if (String.IsNullOrEmpty(SenderName))
                    fields.Add("SenderName", EnterUploadDataStrings.Validation_SenderIsMandatory);

                // All messages are joined regardless of which property was asked for, so Error
                // reflects the whole form.
                Error = String.Join("\n", fields.Values);

                string error;
                fields.TryGetValue(propertyName, out error);
                return error;
            }
        }

        public void Handle(NavigationCompletedEvent<EnterUploadDataViewModel> message)
        {
            syncSettings = ClientFactory.TpSyncSettingsProvider.LoadSyncSettings();

            // An empty stored address keeps the current value rather than clearing it.
            if (syncSettings != null && !String.IsNullOrEmpty(syncSettings.LastUsedUploadMail))
            {
                EMailAddress = syncSettings.LastUsedUploadMail;
            }
        }
        string IDataErrorInfo.Error
        {
            get { return Error; }
        }
    }
}
