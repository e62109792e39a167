/*
 * Starts the Studio in order: kernel bindings, then client and culture, then the hosted services,
 * all before WPF's own startup runs. On exit it closes the hosts.
 */
using System.Threading;
using System.Windows;
using TellaLin.Common.Wpf.Resources;
using TellaLin.Studio.Core;
using TellaLin.Studio.Resources;
using TellaLin.Wpf.Common.UI.Resources;
using TellaLin.Wpf.Extensions.Resources;
using TellaLin.Wpf.Extensions.StartUp;
using TellaLin.Xtras;

namespace TellaLin.Studio
{
    /// <summary>
    /// The Studio's start: the kernel, the client (logging, locale), the texts' culture, and the Core.Services hosted
    /// in process; MainWindow then opens the start view.
    /// </summary>
    public partial class App : TpApplication
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // Binds the event aggregator and the controller before anything resolves them.
            TpStudioKernel.Init();

            var culture = TellaLinHelper.InitializeWpfClient();
            CommonResources.Culture = culture;
            CoreStrings.Culture = culture;
            LoggingConfigurationStrings.Culture = culture;
            EnterPasswordStrings.Culture = culture;
            EditTimeEntryStrings.Culture = culture;
            EditActiveTimeEntryStrings.Culture = culture;
            StartStrings.Culture = culture;
            StudioClosingStrings.Culture = culture;
            // The same culture goes to every resource class and to the UI thread, so all texts
            // match.
            Thread.CurrentThread.CurrentUICulture = culture;

            // The hosts are opened before base.OnStartup, so they are already listening before any
            // view calls them.
            TpStudioServiceHoster.Start();

            base.OnStartup(e);
        }

        protected override void OnExit(ExitEventArgs e)
        {
            TpStudioServiceHoster.Stop();
            base.OnExit(e);
        }
    }
}
