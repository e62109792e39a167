namespace TellaLin.Synchronize.ViewModels
{
    using System.Windows;
    using System.Windows.Input;
    using static TellaLin.Common.Wpf.Controller.Kernel;
    using TellaLin.Common.Wpf.EventAggregation;
    using TellaLin.Common.Wpf.Events;
    using TellaLin.Common.Wpf.ViewModel;
    using TellaLin.Synchronize.Core;
    using TellaLin.Synchronize.NavigationEvents;
    using TellaLin.Wpf.Extensions.Assistent;

    public class SynchronizeViewModel : MelneTixViewModelBase, IHandleMessage<NewAssistentModelEvent>, IHandleMessage<HideNavigationArea>, IHandleMessage<ShowNavigationArea>, IHandleMessage<NavigationEvent>, IHandleMessage<NavigatedEvent>
    {
        private IAssistentModel AssistentModel
        {
            get
            {
                return GetPropertyValue(() => AssistentModel);
            }
            set
            {
                SetPropertyValue(() => AssistentModel, value);
            }
        }

        /// <summary>
        /// Initialize gets called once to setup the view model.
        /// </summary>
        public override void Initialize()
        {
            NavigationAreaVisibility = Visibility.Visible;

            // Register commands for the next page and the previous page.
            NextPage = RegisterCommand(ExecuteNextPageCommand, CanExecuteNextPageCommand);
            PreviousPage = RegisterCommand(ExecutePreviousPageCommand, CanExecutePreviousPageCommand);

            // Registering application commands are the same as normal commands. 
            // Here, a handler for the close command of the application is registered.
            RegisterApplicationCommand(ApplicationCommands.Close, ExecuteCloseCommand, CanExecuteCloseCommand);

            // Add dependent notifications to automatically raise INotifyCanExecuteChanged on the commands.
            // You can also use AddDependentNotification directly after creation of the command.
            AddDependentNotification(() => AssistentModel, NextPage);
            AddDependentNotification(() => AssistentModel, PreviousPage);

            AddDependentNotification(() => IsInTransition, new ICommand[] { NextPage, PreviousPage });
        }

        public Visibility NavigationAreaVisibility
        {
            get
            {
                return GetPropertyValue(() => NavigationAreaVisibility);
            }
            set
            {
                SetPropertyValue(() => NavigationAreaVisibility, value);
            }
        }

        public void CanExecuteCloseCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        public void ExecuteCloseCommand(object sender, ExecutedRoutedEventArgs e)
        {
            EventAggregator.PublishMessage(new CloseApplicationCommand(false));
        }

        /// <summary>
        /// Easy to use navigate forward command. Logic for can execute gets added automatically, 
        /// if you register this command via <see cref="RegisterCommand"/> and connect it via the
        /// MVVM pattern to a button or menu entry.
        /// </summary>
        public ICommand NextPage
        {
            get
            {
                return GetPropertyValue(() => NextPage);
            }
            set
            {
                SetPropertyValue(() => NextPage, value);
            }
        }

        /// <summary>
        /// The canExecute handler for the navigate forward command. Simple check for valid model.
        /// </summary>
        public void CanExecuteNextPageCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !ViewModelBase.IsDesignMode && (!IsInTransition && AssistentModel != null ? AssistentModel.IsNextStepEnabled : false);
        }

        /// <summary>
        /// The execute handler for the navigate forward command. The current assistent model performs the next step.
        /// </summary>
        public void ExecuteNextPageCommand(object sender, ExecutedRoutedEventArgs e)
        {
            AssistentModel.NextStep();
        }

        /// <summary>
        /// Easy to use navigate backward command. Logic for can execute gets added automatically, 
        /// if you register this command via <see cref="RegisterCommand"/> and connect it via the
        /// MVVM pattern to a button or menu entry.
        /// </summary>
        public ICommand PreviousPage
        {
            get
            {
                return GetPropertyValue(() => PreviousPage);
            }
            set
            {
                SetPropertyValue(() => PreviousPage, value);
            }
        }

        /// <summary>
        /// The canExecute handler for the navigate backward command. Request for backward navigation, 
        /// check can go back from controller and simple check for valid model.
        /// </summary>
        public void CanExecutePreviousPageCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !ViewModelBase.IsDesignMode && (!IsInTransition && Controller.CanGoBack && (AssistentModel != null ? AssistentModel.IsPreviousStepEnabled : true));
        }

        /// <summary>
        /// The execute handler for the navigate backward command. Open backward navigation request gets
        /// published and will be handled by framework.
        /// </summary>
        public void ExecutePreviousPageCommand(object sender, ExecutedRoutedEventArgs e)
        {
            IsInTransition = true;
            EventAggregator.PublishMessage(new GoBackNavigationRequest());
        }

        /// <summary>
        /// Called by framework if a new assistent model should be attached to commands functionality.
        /// </summary>
        public void Handle(NewAssistentModelEvent message)
        {
            EventAggregator.PublishMessage(new AttachNotificationEvent("IsNextStepEnabled", NextPage));
            EventAggregator.PublishMessage(new AttachNotificationEvent("IsPreviousStepEnabled", PreviousPage));
            AssistentModel = message.AssistentModel;
        }

        /// <summary>
        /// Called by framework after framework components handled hide event. 
        /// </summary>
        public void Handle(HideNavigationArea message)
        {
            NavigationAreaVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Called by framework after framework components handled show event. 
        /// </summary>
        public void Handle(ShowNavigationArea message)
        {
            NavigationAreaVisibility = Visibility.Visible;
        }

        public bool IsInTransition
        {
            get
            {
                return GetPropertyValue(() => IsInTransition);
            }
            set
            {
                SetPropertyValue(() => IsInTransition, value);
            }
        }

        #region IHandleMessage<NavigationEvent> Members

        public void Handle(NavigationEvent message)
        {
            IsInTransition = true;
        }

        #endregion

        #region IHandleMessage<NavigatedEvent> Members

        public void Handle(NavigatedEvent message)
        {
            IsInTransition = false;
        }

        #endregion
    }
}
