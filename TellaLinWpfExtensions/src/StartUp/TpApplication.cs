using System.Windows;
using System.Windows.Threading;
using TellaLin.Business.Client;
using TellaLin.Utils;

namespace TellaLin.Wpf.Extensions.StartUp
{
    /// <summary>
    /// The application class of the WPF programs: an exception that no code of the UI thread caught is logged and shown,
    /// and the program goes on.
    /// </summary>
    public class TpApplication : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            DispatcherUnhandledException += OnDispatcherUnhandledException;
            base.OnStartup(e);
        }

        private static void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            ClientFactory.TechLogService.LogException(typeof(TpApplication), e.Exception);
            MessageBox.Show(e.Exception.Message, ApplicationHelper.ProductLabel, MessageBoxButton.OK, MessageBoxImage.Error);
            e.Handled = true;
        }
    }
}
