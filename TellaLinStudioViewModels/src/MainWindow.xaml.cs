using System;
using System.Windows;
using TellaLin.Common.Wpf.Controller;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Studio.NavigationEvents;

namespace TellaLin.Studio
{
    /// <summary>
    /// The one window: its frame shows the start view first, and the controller navigates it on from there. Recording
    /// in the full-screen window mode fills the screen.
    /// </summary>
    public partial class MainWindow : Window, IHandleMessage<NavigateToTellaLinStudioView>
    {
        public MainWindow()
        {
            InitializeComponent();
            Kernel.Controller.SetRootFrame(ContentFrame);
            Kernel.EventAggregator.Subscribe(this);
            // once the recording page is shown, the start view (and its closing password) leaves the back history
            ContentFrame.Navigated += (sender, e) => { if (e.ExtraData is NavigateToTellaLinStudioView) ContentFrame.RemoveBackEntry(); };
            ContentFrame.Navigate(new Uri("Views/StartView.xaml", UriKind.Relative));
        }

        public void Handle(NavigateToTellaLinStudioView message)
        {
            if (message.StudioSettings.TpStudioWindowFullScreen)
            {
                WindowStyle = WindowStyle.None;
                WindowState = WindowState.Maximized;
            }
        }
    }
}
