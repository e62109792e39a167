/*
 * Backs the close dialog. The navigation data supplies the expected password, and the entered one
 * is compared with it. A match publishes a close-application message, while Cancel navigates back.
 */
using System;
using System.Windows.Input;
using TellaLin.Common.Wpf.Events;
using TellaLin.Common.Wpf.ViewModel;
using TellaLin.Studio.NavigationEvents;
using TellaLin.Wpf.Common.UI.Core;

namespace TellaLin.Studio.ViewModels
{
    public class StudioClosingViewModel : TpViewModelBase
    {
        public StudioClosingViewModel()
        {
            OkCommand = RegisterCommand<object, ExecutedRoutedEventArgs>(ExecuteOkCommand, CanExecuteOkCommand, true);
            CancelCommand = RegisterCommand<object, ExecutedRoutedEventArgs>(ExecuteCancelCommand, CanExecuteCancelCommand, true);

            // Links OkCommand to Password, since its CanExecute needs a non-empty entry.
            AddDependentNotification(() => Password, OkCommand);
        }

        #region initialization

        public override void Initialize()
        {
        }

        public override void InitializePage(object extraData)
        {
            // Other or missing extra data leaves ExpectedPassword as it was, which is null on
            // first use.
            var studioClosingData = extraData as NavigateToStudioClosingView;

            if (studioClosingData == null)
            {
                return;
            }

            ExpectedPassword = studioClosingData.PasswordForClosing;
        }

        #endregion

        #region public properties
        
        public String Password { get { return GetPropertyValue(() => Password); } set { SetPropertyValue(() => Password, value); } }

        /// <summary>
        /// Private and set only by InitializePage.
        /// </summary>
        private String ExpectedPassword { get; set; }

        #endregion

        #region public commands

        public ICommand OkCommand { get { return GetPropertyValue(() => OkCommand); } set { SetPropertyValue(() => OkCommand, value); } }

        public void CanExecuteOkCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = string.IsNullOrEmpty(Password) == false;
        }

        public void ExecuteOkCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // This is an exact, case-sensitive string comparison. A mismatch sets the error
            // message, and the application stays open.
            Error = (Password == ExpectedPassword) ? string.Empty : Resources.StudioClosingStrings.IncorrectPassword;

            // IsDefective is read right after Error is set, and closing is requested only when it
            // is false.
            if (IsDefective == false)
            {
                EventAggregator.PublishMessage(new CloseApplicationCommand(true));
            }
        }


        public ICommand CancelCommand { get { return GetPropertyValue(() => CancelCommand); } set { SetPropertyValue(() => CancelCommand, value); } }

        public void CanExecuteCancelCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = true;
        }

        public void ExecuteCancelCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // Cancel keeps the terminal running and requests navigation back.
            EventAggregator.PublishMessage(new GoBackNavigationRequest());
        }

        #endregion        
    }
}
