/*
 * Offers four synchronization choices (upload or download of projects or time entries) as
 * commands, each enabled only in design mode or when the authenticated user's permission list
 * contains the matching entry. Running a choice stores it in SelectedCommand and publishes a
 * navigation message. Download choices go to the sync data entry page with a SynchronizationMode.
 * Upload choices go to a page for choosing what to upload. NextStep runs the stored command again,
 * so Next works only after the user has run one of the choices.
 */
using System;
using System.Windows.Input;
using TellaLin.Wpf.Common.UI.Core;
using TellaLin.Synchronize.Core;
using TellaLin.Synchronize.NavigationEvents;
using TellaLin.Synchronize.Entities;

namespace TellaLin.Synchronize.ViewModels
{
    public class ChooseSynchronizationViewModel : TpAssistantViewModel
    {
        public ChooseSynchronizationViewModel()
        {
            UploadProjectsCommand = RegisterCommand(ExecuteUploadProjectsCommand, CanExecuteUploadProjectsCommand, true);
            
            UploadTimeEntriesCommand = RegisterCommand(ExecuteUploadTimeEntriesCommand, CanExecuteUploadTimeEntriesCommand, true);
            
            DownloadProjectsCommand = RegisterCommand(ExecuteDownloadProjectsCommand, CanExecuteDownloadProjectsCommand, true);
            
            DownloadTimeEntriesCommand = RegisterCommand(ExecuteDownloadTimeEntriesCommand, CanExecuteDownloadTimeEntriesCommand, true);

            
            // Links IsNextStepEnabled to SelectedCommand so that the enabled state of Next is
            // refreshed when a choice is recorded; without it Next would stay disabled after the
            // first pick.
            AddDependentNotification(() => SelectedCommand, () => IsNextStepEnabled);
        }

        #region Properties

        public ICommand SelectedCommand
        {
            get { return GetPropertyValue(() => SelectedCommand); }
            set { SetPropertyValue(() => SelectedCommand, value); }
        }

        /// <summary>
        /// Next is enabled once any of the four Execute handlers has stored its command; before
        /// that SelectedCommand is null.
        /// </summary>
        public override bool IsNextStepEnabled
        {
            get { return SelectedCommand != null; }
        }

        public override bool IsPreviousStepEnabled
        {
            get { return true; }
        }


        #endregion

        #region Methods

        /// <summary>
        /// Runs the recorded choice again with a null parameter, so its navigation message is
        /// published once more. When nothing was chosen it does nothing.
        /// </summary>
        public override void NextStep()
        {
            if (SelectedCommand != null)
            {
                SelectedCommand.Execute(null);
            }
        }

        #endregion

        #region DownloadTimeEntries

        public ICommand DownloadTimeEntriesCommand
        {
            get { return GetPropertyValue(() => DownloadTimeEntriesCommand); }
            set { SetPropertyValue(() => DownloadTimeEntriesCommand, value); }
        }

        public void CanExecuteDownloadTimeEntriesCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            // Design mode skips the permission lookup, so the designer can show the command
            // without an authenticated session; otherwise the exact string "timeEntries@download"
            // must be present.
            eventArgs.CanExecute = IsDesignMode || MelneTixServiceLocator.Authentication.Permissions.Contains("timeEntries@download");
        }

        public void ExecuteDownloadTimeEntriesCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // The choice is stored before the message is published, so a later NextStep repeats
            // this same navigation.
            SelectedCommand = DownloadTimeEntriesCommand;
            EventAggregator.PublishMessage(new NavigateToEnterSyncDataPage(SynchronizationMode.DownloadTimeEntries));
        }

        #endregion

        #region UploadTimeEntries

        public ICommand UploadTimeEntriesCommand
        {
            get { return GetPropertyValue(() => UploadTimeEntriesCommand); }
            set { SetPropertyValue(() => UploadTimeEntriesCommand, value); }
        }

        public void CanExecuteUploadTimeEntriesCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = IsDesignMode || MelneTixServiceLocator.Authentication.Permissions.Contains("timeEntries@upload");
        }


        public void ExecuteUploadTimeEntriesCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            SelectedCommand = UploadTimeEntriesCommand;
            // Unlike the download handlers, no SynchronizationMode is passed; the target page is
            // specific to time entry upload.
            EventAggregator.PublishMessage(new NavigateToChooseTimeEntriesToUploadPage());
        }

        #endregion

        #region DownloadProjects

        public ICommand DownloadProjectsCommand
        {
            get { return GetPropertyValue(() => DownloadProjectsCommand); }
            set { SetPropertyValue(() => DownloadProjectsCommand, value); }
        }

        public void CanExecuteDownloadProjectsCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = IsDesignMode || MelneTixServiceLocator.Authentication.Permissions.Contains("projects@download");

        }

        /// <summary>
        /// Same pattern as time entry download: record the command, then navigate to the shared
        /// entry page with the projects mode.
        /// </summary>
        public void ExecuteDownloadProjectsCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            SelectedCommand = DownloadProjectsCommand;
            EventAggregator.PublishMessage(new NavigateToEnterSyncDataPage(SynchronizationMode.DownloadProjects));
        }

        #endregion

        #region UploadProjects

        public ICommand UploadProjectsCommand
        {
            get { return GetPropertyValue(() => UploadProjectsCommand); }
            set { SetPropertyValue(() => UploadProjectsCommand, value); }
        }

        public void CanExecuteUploadProjectsCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = IsDesignMode || MelneTixServiceLocator.Authentication.Permissions.Contains("projects@upload");
        }

        public void ExecuteUploadProjectsCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            SelectedCommand = UploadProjectsCommand;
            EventAggregator.PublishMessage(new NavigateToChooseProjectsToUploadPage());
        }

        #endregion
    }
}
