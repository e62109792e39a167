using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using TellaLin.Common.Wpf.Controls.Picker;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Common.Wpf.Events;
using TellaLin.Common.Wpf.ViewModel;

namespace TellaLin.Common.Wpf.Controller
{
    /// <summary>
    /// Navigates the main window's root frame. A program's controller derives from it and handles its navigation
    /// messages with <see cref="NavigateToPage"/> (a XAML page of the program and the message as extra data). After each
    /// navigation the page's view model (its DataContext) gets InitializePage(extraData), then
    /// NavigationCompletedEvent&lt;view model type&gt; and NavigatedEvent are published. It also goes back
    /// (GoBackNavigationRequest), shows the pickers' full-mode pages and closes the main window
    /// (CloseApplicationCommand, asking ApplicationIsClosingEvent's handlers first, then publishing ApplicationClosedEvent).
    /// </summary>
    public abstract class BaseController : IHandleMessage<GoBackNavigationRequest>,
        IHandleMessage<CloseApplicationCommand>,
        IHandleMessage<ListPickerFullModeRequest>,
        IHandleMessage<DatePickerFullModeRequest>
    {
        private bool initialized;
        private NavigationMode navigationMode;
        private Window window;

        protected IEventAggregator EventAggregator
        {
            get { return Kernel.EventAggregator; }
        }

        /// <summary>The frame of the main window that shows the pages.</summary>
        public Frame RootFrame { get; private set; }

        /// <summary>The page the root frame shows.</summary>
        public FrameworkElement CurrentPage
        {
            get { return RootFrame == null ? null : RootFrame.Content as FrameworkElement; }
        }

        public bool CanGoBack
        {
            get { return RootFrame != null && RootFrame.CanGoBack; }
        }

        /// <summary>True when the application is being closed by force (a handler of ApplicationIsClosingEvent lets it close).</summary>
        public bool ForceClosing { get; set; }

        /// <summary>Subscribes the controller to the event aggregator (once).</summary>
        public virtual void Init()
        {
            if (initialized)
            {
                return;
            }
            initialized = true;
            EventAggregator.Subscribe(this);
        }

        /// <summary>Sets the frame that the controller navigates and watches the closing of its window.</summary>
        public virtual void SetRootFrame(Frame frame)
        {
            if (RootFrame != null)
            {
                RootFrame.Navigating -= OnNavigating;
                RootFrame.Navigated -= OnNavigated;
            }
            RootFrame = frame;
            frame.Navigating += OnNavigating;
            frame.Navigated += OnNavigated;
            var frameWindow = Window.GetWindow(frame) ?? Application.Current.MainWindow;
            if (frameWindow != null && frameWindow != window)
            {
                if (window != null)
                {
                    window.Closing -= OnWindowClosing;
                    window.Closed -= OnWindowClosed;
                }
                window = frameWindow;
                window.Closing += OnWindowClosing;
                window.Closed += OnWindowClosed;
            }
        }

        /// <summary>Shows the program's page (a path relative to the program's root, such as "Views/EditTaskView.xaml").</summary>
        protected void NavigateToPage(string page, object extraData = null)
        {
            var uri = new Uri("pack://application:,,,/" + page.TrimStart('/'), UriKind.Absolute);
            Dispatch(() => RootFrame.Navigate(uri, extraData));
        }

        protected virtual void OnNavigating(object sender, NavigatingCancelEventArgs e)
        {
            navigationMode = e.NavigationMode;
            EventAggregator.PublishMessage(new NavigationEvent());
        }

        protected virtual void OnNavigated(object sender, NavigationEventArgs e)
        {
            var page = e.Content as FrameworkElement;
            if (page != null)
            {
                var mode = navigationMode;
                var extraData = e.ExtraData;
                var viewModel = page.DataContext as ViewModelBase;
                if (viewModel != null)
                {
                    InitializePage(viewModel, extraData, mode);
                }
                else
                {
                    DependencyPropertyChangedEventHandler onDataContext = null;
                    onDataContext = (s, args) =>
                    {
                        var model = args.NewValue as ViewModelBase;
                        if (model != null)
                        {
                            page.DataContextChanged -= onDataContext;
                            InitializePage(model, extraData, mode);
                        }
                    };
                    page.DataContextChanged += onDataContext;
                }
            }
            EventAggregator.PublishMessage(new NavigatedEvent());
        }

        private void InitializePage(ViewModelBase viewModel, object extraData, NavigationMode mode)
        {
            viewModel.InitializePage(extraData);
            var completed = Activator.CreateInstance(
                typeof(NavigationCompletedEvent<>).MakeGenericType(viewModel.GetType()), viewModel, mode);
            EventAggregator.PublishMessage(completed);
        }

        public virtual void Handle(GoBackNavigationRequest message)
        {
            Dispatch(() =>
            {
                if (RootFrame.CanGoBack)
                {
                    RootFrame.GoBack();
                }
            });
        }

        public virtual void Handle(ListPickerFullModeRequest message)
        {
            Dispatch(() => RootFrame.Navigate(message.FullModePage));
        }

        public virtual void Handle(DatePickerFullModeRequest message)
        {
            Dispatch(() => RootFrame.Navigate(message.FullModePage));
        }

        public virtual void Handle(CloseApplicationCommand message)
        {
            ForceClosing = message.Force;
            Dispatch(() => (window ?? Application.Current.MainWindow).Close());
        }

        protected virtual void OnWindowClosing(object sender, CancelEventArgs e)
        {
            var closing = EventAggregator.PublishMessage(new ApplicationIsClosingEvent());
            e.Cancel = closing.Cancel;
        }

        protected virtual void OnWindowClosed(object sender, EventArgs e)
        {
            EventAggregator.PublishMessage(new ApplicationClosedEvent());
        }

        /// <summary>Runs the action on the frame's UI thread: at once when on it, else queued.</summary>
        protected void Dispatch(Action action)
        {
            var dispatcher = RootFrame != null ? RootFrame.Dispatcher : Application.Current.Dispatcher;
            if (dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.BeginInvoke(action);
            }
        }
    }
}
