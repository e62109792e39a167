#pragma warning disable 1591

namespace TellaLin.Watcher {
    
    
    /// <summary>
    /// App
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class App : TellaLin.Wpf.Extensions.StartUp.TpApplication {
        
        private static bool exit;
        
        private static PrilaVia.IO.CommandLine commandLine = new PrilaVia.IO.CommandLine();
        
        private bool _contentLoaded;
        
        public static System.Globalization.CultureInfo CurrentUICulture { get; private set; }
        
        public static System.Windows.StartupEventArgs StartupEventArgs { get; private set; }
        
        protected override void OnStartup(System.Windows.StartupEventArgs e) {
            StartupEventArgs = e;
            TellaLin.Watcher.Core.NorneRexKernel.Init();
            
            System.Globalization.CultureInfo culture = TellaLin.Xtras.TellaLinHelper.InitializeWpfClient();
            TellaLin.Common.Wpf.Resources.CommonResources.Culture = culture;
            TellaLin.Wpf.Extensions.Resources.CoreStrings.Culture = culture;
            TellaLin.Wpf.Common.UI.Resources.LoggingConfigurationStrings.Culture = culture;
            TellaLin.Wpf.Common.UI.Resources.EnterPasswordStrings.Culture = culture;
            TellaLin.Wpf.Common.UI.Resources.EditTimeEntryStrings.Culture = culture;
            TellaLin.Wpf.Common.UI.Resources.EditActiveTimeEntryStrings.Culture = culture;
            TellaLin.Watcher.Resources.EditTaskStrings.Culture = culture;
            TellaLin.Watcher.Resources.EditProjectsStrings.Culture = culture;
            TellaLin.Watcher.Resources.EditProjectStrings.Culture = culture;
            TellaLin.Watcher.Resources.TrialLicenseExpiredStrings.Culture = culture;
            TellaLin.Watcher.Resources.StopWatchStrings.Culture = culture;
            TellaLin.Watcher.Resources.LicenseExpiredStrings.Culture = culture;
            TellaLin.Watcher.Resources.DisplaySettingsStrings.Culture = culture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
            CurrentUICulture = culture;
            
            System.Windows.FrameworkElement.LanguageProperty.OverrideMetadata(
                typeof(System.Windows.FrameworkElement),
                new System.Windows.FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage(CurrentUICulture.IetfLanguageTag)));
            
            TellaLin.Watcher.Core.NorneRexServiceHoster.Start();
            InitializeParameters(e);
            
            if (!exit) {
                base.OnStartup(e);
            }
            else {
                System.Windows.Application.Current.Shutdown();
            }
        }
        
        private static void InitializeParameters(System.Windows.StartupEventArgs startupEventArgs) {
            commandLine = new PrilaVia.IO.CommandLine();
            commandLine.AddCommand("?", ShowHelp, "/?\tDisplays information about the valid command line arguments.");
            commandLine.AddArgument("identity", SetIdentity, "/identity\tDefines the identity for whom TellaLin does the time recording.");
            commandLine.AddArgument("principal", SetPrincipal, "/principal\tDefines the principal (rights owner) that uses TellaLin.");
            commandLine.ParseParameters(startupEventArgs.Args);
        }
        
        public static void ShowHelp() {
            System.Text.StringBuilder helpText = new System.Text.StringBuilder();
            foreach (PrilaVia.IO.IParameter parameter in commandLine.KnownParameters.Values) {
                helpText.AppendLine(parameter.HelpText);
            }
            System.Windows.MessageBox.Show(helpText.ToString(), "Syntax");
            exit = true;
        }
        
        private static void SetPrincipal(string content) {
            TellaLin.Watcher.Core.NorneRexServiceLocator.Authentication.TpUser = content;
            
            System.Threading.AutoResetEvent waitForAnswer = new System.Threading.AutoResetEvent(false);
            TellaLin.Watcher.Core.NorneRexServiceLocator.TpAuthenticationService(service =>
                {
                    service.BeginValidateAuthentication(TellaLin.Watcher.Core.NorneRexServiceLocator.Authentication, asyncResult =>
                        {
                            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = null;
                            System.Exception callError = null;
                            SecuredWebCall(service, () => {
                                try { service.EndValidateAuthentication(out fault, asyncResult); }
                                catch (System.Exception ex) { callError = ex; throw; }
                            });
                            
                            var authenticationFault = fault as TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault;
                            if (callError != null) {
                                System.Windows.MessageBox.Show(callError.Message, TellaLin.Utils.ApplicationHelper.ProductLabel);
                                exit = true;
                            }
                            else if (fault == null || authenticationFault == null) {
                                System.Windows.MessageBox.Show(TellaLin.Watcher.Resources.StopWatchStrings.AccountNotSecured, TellaLin.Utils.ApplicationHelper.ProductLabel);
                                exit = true;
                            }
                            else if (authenticationFault.Failure != TellaLin.Core.Services.AuthenticationService.Dto.AuthenticationFailure.PasswordRequired) {
                                System.Windows.MessageBox.Show(fault.Message, TellaLin.Utils.ApplicationHelper.ProductLabel);
                                exit = true;
                            }
                            waitForAnswer.Set();
                        }, null);
                });
            waitForAnswer.WaitOne();
        }
        
        private static bool SecuredWebCall(System.ServiceModel.ICommunicationObject communicationObject, System.Action action) {
            try {
                action();
                communicationObject.Close();
            }
            catch (System.Exception) {
                communicationObject.Abort();
                return false;
            }
            return true;
        }
        
        private static void SetIdentity(string content) {
            TellaLin.Watcher.Core.NorneRexServiceLocator.Authentication.Identity = content;
        }
        
        protected override void OnExit(System.Windows.ExitEventArgs e) {
            TellaLin.Watcher.Core.NorneRexServiceHoster.Stop();
            base.OnExit(e);
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            
            #line 10 "..\..\..\App.xaml"
            this.StartupUri = new System.Uri("views/MainWindow.xaml", System.UriKind.Relative);
            
            #line default
            #line hidden
            System.Uri resourceLocater = new System.Uri("/NorneRex;component/app.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\App.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.STAThreadAttribute()]
        public static void Main() {
            TellaLin.Watcher.App app = new TellaLin.Watcher.App();
            app.InitializeComponent();
            app.Run();
        }
    }
}

#pragma warning restore 1591
