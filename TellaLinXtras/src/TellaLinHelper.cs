/*
 * Bootstraps the desktop client. StartApplication migrates a settings file from the Windows
 * virtual store, then Initialize configures log4net from logging.config with expanded file-name
 * placeholders, sets the localization folder and UI culture, and installs a default thread
 * principal. After that, an optional web update check and the caller's delegate run, and any
 * exception is shown in a dialog. InitializeWpfClient repeats the setup without the principal and
 * shares the static isInitialized flag. The two connection methods run a wizard on a cloned
 * connection and restore the previous user on cancel or failure. CheckLicense maps licensing
 * states to notices, registration or a rights downgrade.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrilaVia.Utils;
using PrilaVia.Windows;
using System.Security.Principal;
using System.Reflection;
using System.IO;
using TellaLin.Business;
using System.Xml;
using System.Threading;
using TellaLin.Business.Client;
using TellaLin.CommonDialogs;
using System.Globalization;
using TellaLin.Dao;
using TellaLin.Dao.Security;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.Core;
using TellaLin.Interfaces.LicensingService;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Licensing;
using TellaLin.UIDataModel.Settings;
using TellaLin.Flow.CreateDatabase;
using TellaLin.Flow.OpenDatabase;
using TellaLin.Utils;
using TellaLin.UIDataModel.WebUpdate;
using TellaLin.Flow;
using log4net.Config;

namespace TellaLin.Xtras
{
	/// <summary>
	/// Provides static methods to help to start and initialize the application.
	/// </summary>
	public class TellaLinHelper
	{
		/// <summary>
		/// Product names of test and build hosts; when Application.ProductName matches one,
		/// initialization treats the run as a test and skips the language dialog.
		/// </summary>
		private const string NUNIT = "NUnit";
		private const string NANT = "NAnt";
		private const string RESHARPER = "ReSharper";
		
		/// <summary>
		/// Glues the <see cref="Application.Run"></see> and <see cref="ApplicationHelper.ShowException(IWin32Window, string, Exception)"></see> method with additional calling of Initialize.
		/// </summary>
		/// <param name="runApplication">Callback method which is executed within the exception handling.</param>
		public static void StartApplication(ApplicationRunDelegate runApplication)
		{
			try
			{
				// Runs first; Initialize calls it again, but by then the TellaLin folder exists
				// and it returns at once.
				MigrateVirtualStore();

				// Visual styles and text rendering must be set before the first window is created,
				// and Initialize may already show the language selection dialog.
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				
				Initialize();
				
				// Runs after Initialize so the localized caption is read from the locale folder
				// and culture set there.
				CheckForUpdates();
				
				runApplication();
			}
			catch (Exception exception)
			{
				// Any failure during startup or in the running application ends here; the dialog
				// has no owner window and no caption.
				ApplicationHelper.ShowException((IWin32Window) null, null, exception);
			}
		}

        /// <summary>
        /// Move settings from virtual store to local user profile
        /// </summary>
        private static void MigrateVirtualStore()
        {
            // Roaming application data folder; an existing TellaLin subfolder marks the migration
            // as done, so copying happens at most once per profile.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            if (Directory.Exists(Path.Combine(folder, "TellaLin")))
            {
                return;
            }

            // The folder is created before any file is found, so later calls return early even if
            // nothing was copied.
            DirectoryInfo tpInfo = Directory.CreateDirectory(Path.Combine(folder, "TellaLin"));
            string destFile = tpInfo.FullName + "\\TellaLin.ini";

            // try virtual store x86
            string storedFile = Path.Combine(folder, "VirtualStore\\Program Files (x86)\\TellaLin2\\TellaLin.ini");
            // Candidates are tried in order: the virtual store for Program Files (x86), then for
            // Program Files, then the folder of this assembly; the first existing file wins.
            if (File.Exists(storedFile))
            {
                // ok, take this file
                File.Copy(storedFile, destFile, true);
                return;
            }

            // try virtual store x32
            storedFile = Path.Combine(folder, "VirtualStore\\Program Files\\TellaLin2\\TellaLin.ini");
            if (File.Exists(storedFile))
            {
                // ok, take this file
                File.Copy(storedFile, destFile, true);
                return;
            }

            // Last fallback is the ini beside this assembly, found by turning its CodeBase URI
            // into a local directory path; the destination folder was just created, so no
            // overwrite flag is passed.
            if (new Uri(Path.GetDirectoryName(new Uri(typeof(TellaLinHelper).Assembly.CodeBase).LocalPath)) is Uri uri && File.Exists(uri.LocalPath + "\\TellaLin.ini"))
            {
                File.Copy(uri.LocalPath + "\\TellaLin.ini", destFile);
            }
        }
			
		/// <summary>
		/// Localization reader for the TpCommonDialogs resources; the Resources enum values are
		/// looked up through it, keyed by the ApplicationHelper type.
		/// </summary>
		private static ReadLocalization Reader
		{
			get { return Localization.Singleton.GetReader("TpCommonDialogs"); }
		}
		
		/// <summary>
		/// Runs a check for web updates if required.
		/// </summary>
		public static void CheckForUpdates()
		{
			// The stored settings decide whether a check is due; when none is due, no caption is
			// loaded and availability is not queried.
			IRegWebUpdate webUpdateSettings = ClientFactory.WebUpdateService.LoadWebUpdateSettings();
			if (!webUpdateSettings.NeedToCheckForUpdates) return;

			// Loaded outside the try so the error dialog in the catch can use the same caption.
			string caption = Reader.GetRegisteredString(typeof(ApplicationHelper), Resources.CheckForUpdates);
			try
			{
				WebUpdateInfo info;
				WebUpdateCheckEnum resultEnum;
				// Fills info and resultEnum, which are handed to the update wizard page when an
				// update exists.
				bool hasUpdate = ClientFactory.WebUpdateService.IsUpdateAvailable(out info, out resultEnum);
				if (!hasUpdate)
				{
					return;
				}
				// The using block disposes the wizard after its modal run ends.
				using (AssistentDialog dialog = new AssistentDialog("TpFlow"))
				{
					dialog.StartAssistent(new TellaLin.Flow.WebUpdate.WebUpdateFoundControl(info, resultEnum), caption);
					dialog.ShowDialog();
				}
			}
			catch (Exception exception)
			{
				// Failures are shown but not rethrown, so StartApplication still goes on to run
				// the application.
				ApplicationHelper.ShowException(null, caption, exception);
			}
		}

        /// <summary>
        /// Sets up logging, localization, UI culture and a default principal once per process;
        /// InitializeWpfClient shares isInitialized, so whichever runs first does the work.
        /// </summary>
        public static void Initialize()
		{
            if (isInitialized) return;

			// Locks on the type object, the same lock InitializeWpfClient takes, to serialize the
			// two initializers.
			lock (typeof (TellaLinHelper))
			{
                MigrateVirtualStore();

                Console.WriteLine("Initialize: " + Application.ProductName);

				// GetEntryAssembly returns null when the code is loaded from an unmanaged host;
				// such runs, or ones whose product name is a listed test or build tool, count as
				// tests.
				bool isTest = Assembly.GetEntryAssembly() == null || Application.ProductName == NUNIT || Application.ProductName == NANT || Application.ProductName == RESHARPER;
				
				// Tests resolve logging.config and the locale folder from the current directory,
				// normal runs from the executable's folder.
				string startUpPath = isTest ? Directory.GetCurrentDirectory() : Path.GetDirectoryName(Application.ExecutablePath);

				// Connection failures reported through the factory are answered by the dialog in
				// OnConnectionFailed.
				Factory.OnConnectionFailed = new ConnectionFailed(OnConnectionFailed);

				//Setup logging handler
                string xmlFile = startUpPath + "\\logging.config";
                XmlDocument xml2 = new XmlDocument();
                // A null resolver stops the loader from fetching external DTDs or entities while
                // reading logging.config.
                xml2.XmlResolver = null;
                // Load throws if logging.config is missing; when called from StartApplication,
                // that ends in its error dialog.
                xml2.Load(xmlFile);
                // Only the log4net element, with its file placeholders expanded, is passed to
                // log4net; without one, logging stays unconfigured.
                XmlElement element = GetPreparedConfigNode(xml2);
				if (element != null) {
					XmlConfigurator.Configure(element);
				}

				//Initialize Localization
				Localization.BaseDirectoryReader = startUpPath + "\\locale";

                //Set CultureInfo
                CultureInfo cultureInfo = ClientFactory.LocalizationProvider.CurrentCultureInfo;
                // No stored culture yet: outside tests the user picks a language; if the dialog is
                // cancelled, or in tests, the current UI culture is used and stored in the
                // provider.
                if (cultureInfo == null) {
                    var languageSelection = new LanguageSelection();
                    // After OK the culture is read back from the provider rather than taken from
                    // the dialog.
                    if (!isTest && languageSelection.ShowDialog() == DialogResult.OK)
                        cultureInfo = ClientFactory.LocalizationProvider.CurrentCultureInfo;
                    else
                        cultureInfo = ClientFactory.LocalizationProvider.CurrentCultureInfo = CultureInfo.CurrentUICulture;
                }
                // Applies to the calling thread only.
                Thread.CurrentThread.CurrentUICulture =cultureInfo;

                //Check current principal and demote rights
                TellaLinPrincipal principal = Thread.CurrentPrincipal as TellaLinPrincipal;
                // A provisional principal is created only when none of type TellaLinPrincipal is
                // set; an existing one is kept unchanged.
                if(principal==null)
                {
                    IUser user = new UserStub();
                    user.LogonName = ClientFactory.TpClientGuiProvider.GetLogonName(null);
                    // The provisional user gets only the rights to create times and clock, with
                    // the logon name supplied by the GUI provider.
                    user.Rights = UserRights.CreateTimes | UserRights.Clocking;

                    // force self-employed
                    if (TpProducts.ProductLine == TpProduct.SelfEmployed)
                        user.SelfEmployed = true;

                    principal = new TellaLinPrincipal(user, new TellaLinIdentity(user));
                    // Sets the default principal for new threads in the domain;
                    // AppDomain.SetThreadPrincipal throws PolicyException when a default is
                    // already set, which is ignored because the current thread is set directly
                    // below.
                    try { AppDomain.CurrentDomain.SetThreadPrincipal(principal); } catch (System.Security.Policy.PolicyException) { }
                    Thread.CurrentPrincipal = principal;
                }

                // Set only after every step succeeded; an exception leaves it false, so a later
                // call repeats the setup.
                isInitialized = true;
			}
		}

        /// <summary>
        /// Returns the application path of TellaLin.
        /// </summary>
	    public static string StartUpPath
	    {
            get
            {
                // CodeBase is a file URI; its local path gives the assembly file, and that file's
                // directory is returned as a plain local path.
                Uri uri = new Uri(Path.GetDirectoryName(new Uri(typeof(TellaLinHelper).Assembly.CodeBase).LocalPath));
                return uri.LocalPath;
            }
	    }

        /// <summary>
        /// Initializes logging, localization and the culture for the WPF client.
        /// Also used for test flow.
        /// </summary>
        public static CultureInfo InitializeWpfClient()
        {
            // Once either initializer has run, returns the provider's stored culture without
            // repeating any setup.
            if (isInitialized) return ClientFactory.LocalizationProvider.CurrentCultureInfo;

            lock (typeof (TellaLinHelper))
            {
                MigrateVirtualStore();

                Console.WriteLine ("Initialize: " + Application.ProductName);

                // Here only NUnit and NAnt product names, besides a null entry assembly, count as
                // test runs.
                bool isTest = Assembly.GetEntryAssembly() == null || Application.ProductName == NUNIT || Application.ProductName == NANT;
				
                // Non-test runs use the folder of this assembly rather than
                // Application.ExecutablePath.
                string startUpPath = isTest ? Directory.GetCurrentDirectory() : StartUpPath;

                // Clears the connection-failure callback instead of installing the WinForms dialog
                // used by Initialize.
                Factory.OnConnectionFailed = null;

                //Setup logging handler
                string xmlFile = startUpPath + "\\logging.config";
                XmlDocument xml2 = new XmlDocument();
                xml2.XmlResolver = null;
                xml2.Load(xmlFile);
                XmlElement element = GetPreparedConfigNode(xml2);
                if (element != null)
                {
                    XmlConfigurator.Configure(element);
                }

                //Initialize Localization
                Localization.BaseDirectoryReader = startUpPath + "\\locale";

                //Set CultureInfo
                CultureInfo cultureInfo = ClientFactory.LocalizationProvider.CurrentCultureInfo;
                // Same culture choice as in Initialize.
                if (cultureInfo == null) {
                    var languageSelection = new LanguageSelection();
                    if (!isTest && languageSelection.ShowDialog() == DialogResult.OK)
                        cultureInfo = ClientFactory.LocalizationProvider.CurrentCultureInfo;
                    else
                        cultureInfo = ClientFactory.LocalizationProvider.CurrentCultureInfo = CultureInfo.CurrentUICulture;
                }

                // No principal is created here, and the culture is returned to the caller instead
                // of being set on the thread.
                isInitialized = true;
                return cultureInfo;
            }
        }
		
		/// <summary>
		/// Called through Factory.OnConnectionFailed; runs ConnectionFailureDialog.Run on a
		/// thread-pool thread via BeginInvoke, then blocks in EndInvoke until it returns, so the
		/// caller gets the dialog's answer synchronously.
		/// </summary>
		private static bool OnConnectionFailed (string connection, Exception exception, AutoResetEvent autoResetEvent)
		{
			ConnectionFailureDialog.FailureThreadDelegate threadDelegate = new ConnectionFailureDialog.FailureThreadDelegate (ConnectionFailureDialog.Run);
			IAsyncResult iAsyncResult = threadDelegate.BeginInvoke (connection, exception, autoResetEvent, null, null);
			
			return threadDelegate.EndInvoke (iAsyncResult);
		}
		
		public TellaLinHelper(){}

		/// <summary>
		/// This method is used to create a new database and to change the shown principal if required.
		/// </summary>
		/// <param name="parentWindow"><see cref="IWin32Window"/> instance which specify the parent window of the dialog.</param>
		/// <param name="originalConnection"><see cref="ITellaLinConnection"/> instance holding the original connection.</param>
		/// <returns><see cref="ITellaLinConnection"/> instance holding the new connection, or the origin in case of error.</returns>
		public static ITellaLinConnection CreateNewConnection(IWin32Window parentWindow, ITellaLinConnection originalConnection)
		{
			AssistentDialog assistent = new AssistentDialog("TpFlow");
			string caption = Reader.GetRegisteredString(typeof(ApplicationHelper), Resources.CreateNewDatabase);

			// The wizard edits a clone passed through Tag, so the original connection stays
			// untouched and can be returned on cancel.
			ITellaLinConnection newConnection = ObjectHelper.Clone<TellaLinConnection, ITellaLinConnection>(originalConnection);

		    // Captured before the wizard runs so the previous user can be reloaded on the original
		    // connection afterwards.
		    Guid? identity = ApplicationHelper.Identity;

			assistent.Tag = newConnection;
			assistent.StartAssistent(new CreateWelcomeControl(), caption);
			
			if(parentWindow != null) assistent.ShowDialog(parentWindow);
			else assistent.ShowDialog();
			
			// DialogResult is read before Dispose.
			bool isOk = assistent.DialogResult == DialogResult.OK;
			assistent.Dispose();
			
			// Cancelled: the principal is rebuilt for the original connection by checking the
			// database, loading the saved user, then initializing principal and identity; errors
			// are only logged and the original connection is still returned.
			if(!isOk) {
                // Restore last identity
                if (originalConnection != null)
                {
                    try
                    {
                        Factory.DatabaseProvider.IsDatabaseAvailable(originalConnection);
                        IUser user = Factory.UserService.LoadUser(originalConnection, identity.Value);
                        ApplicationHelper.InitTellaLinPrincipal(originalConnection,ClientFactory.TpClientGuiProvider.GetLogonName(originalConnection));
                        ApplicationHelper.SetTellaLinIdentity(originalConnection, user);
                    }
                    catch (Exception e)
                    {
                        Factory.TechLogService.LogWarning(typeof(TellaLinHelper), e.Message);
                    }
                }

                return originalConnection;
            }
			
			Factory.TechLogService.LogMethodInvocation(typeof(ApplicationHelper), "CreateNewConnection",
				newConnection.ConnectionString);
				
			// The principal is rebuilt for the new database, and the result is read back from
			// Thread.CurrentPrincipal.
			ApplicationHelper.InitTellaLinPrincipal(newConnection,ClientFactory.TpClientGuiProvider.GetLogonName(newConnection));
			TellaLinPrincipal principal = Thread.CurrentPrincipal as TellaLinPrincipal;
			// The new database is accepted only if the user there may create times.
			isOk = principal != null && principal.IsInRole(UserRights.CreateTimes);

			// Rights missing: the previous user is restored as on cancel, but without the
			// availability check, and the original connection is returned.
			if(!isOk) {
                Factory.TechLogService.LogWarning(typeof(ApplicationHelper), "CreateNewConnection", "User has no access rights");

                // Restore last identity
                if (originalConnection != null)
                {
                    try
                    {
                        IUser loggedUser = Factory.UserService.LoadUser(originalConnection, identity.Value);

                        ApplicationHelper.InitTellaLinPrincipal(originalConnection,ClientFactory.TpClientGuiProvider.GetLogonName(originalConnection));
                        ApplicationHelper.SetTellaLinIdentity(originalConnection, loggedUser);
                    }
                    catch (Exception e)
                    {
                        Factory.TechLogService.LogWarning(typeof(TellaLinHelper), e.Message);
                    }
                }


                return originalConnection;
			}

			return newConnection;
		}
		
		/// <summary>
		/// This method is used to (re-)establish connections to databases.
		/// </summary>
		/// <param name="parentWindow"><see cref="IWin32Window"/> instance which specify the parent window of the dialog.</param>
		/// <param name="originalConnection"><see cref="ITellaLinConnection"/> instance holding the original connection.</param>
		/// <returns><see cref="ITellaLinConnection"/> instance holding the new connection, or the origin in case of error.</returns>
		/// <remarks>This method shows a <see cref="AssistentDialog"/> which uses a window of type <see cref="WelcomeControl"/> to ask the user for a database connection.</remarks>
		public static ITellaLinConnection EstablishNewConnection(IWin32Window parentWindow, ITellaLinConnection originalConnection)
		{
			AssistentDialog assistent = new AssistentDialog("TpFlow");
			
			// As in CreateNewConnection, the wizard works on a clone and the identity is saved
			// before it runs.
			ITellaLinConnection newConnection = ObjectHelper.Clone<TellaLinConnection, ITellaLinConnection>(originalConnection);
			Guid? identity = ApplicationHelper.Identity;
			string caption = Reader.GetRegisteredString(typeof(ApplicationHelper), Resources.OpenDatabase.ToString());
			
			assistent.Tag = newConnection;

			// WelcomeControl is the first page of the open-database flow; the clone travels in
			// Tag.
			assistent.StartAssistent(new WelcomeControl(), caption);
			
			if(parentWindow != null) assistent.ShowDialog(parentWindow);
			else assistent.ShowDialog();
			bool isOk = assistent.DialogResult == DialogResult.OK;
			assistent.Dispose();
			// Cancelled: same restore as in CreateNewConnection; errors are logged and the
			// original connection is returned.
			if(!isOk) {
				if(originalConnection != null) {
					try {
						Factory.DatabaseProvider.IsDatabaseAvailable(originalConnection);
                        IUser user = Factory.UserService.LoadUser(originalConnection, identity.Value);
					    ApplicationHelper.InitTellaLinPrincipal(originalConnection,ClientFactory.TpClientGuiProvider.GetLogonName(originalConnection));
					    ApplicationHelper.SetTellaLinIdentity(originalConnection,user);
					}
					catch(Exception e) {
						Factory.TechLogService.LogWarning(typeof(TellaLinHelper), e.Message);
					}
				}
				return originalConnection;
			}

			Factory.TechLogService.LogMethodInvocation(typeof(ApplicationHelper), "EstablishNewConnection",
				newConnection.ConnectionString);

			ApplicationHelper.InitTellaLinPrincipal(newConnection,ClientFactory.TpClientGuiProvider.GetLogonName(newConnection));
            TellaLinPrincipal principal = Thread.CurrentPrincipal as TellaLinPrincipal;
			// Unlike CreateNewConnection, any TellaLinPrincipal is enough here; no CreateTimes
			// role is required.
			isOk = (principal != null);

			// No principal: the previous user is restored, this time with the availability check,
			// and the original connection is kept.
			if(!isOk) {
				Factory.TechLogService.LogWarning(typeof(ApplicationHelper), "EstablishNewConnection", "User has no access rights");

				if(originalConnection != null) {
					try {
						Factory.DatabaseProvider.IsDatabaseAvailable(originalConnection);
                        IUser loggedUser = Factory.UserService.LoadUser(originalConnection, identity.Value);
					    ApplicationHelper.InitTellaLinPrincipal(originalConnection,ClientFactory.TpClientGuiProvider.GetLogonName(originalConnection));
					    ApplicationHelper.SetTellaLinIdentity(originalConnection, loggedUser);
					}
					catch(Exception e) {
						Factory.TechLogService.LogWarning(typeof(TellaLinHelper), e.Message);
					}
				}

				return originalConnection;
			}
			
			return newConnection;
		}

        /// <summary>
        /// Method to prepare config node for logging including filename with date
        /// </summary>
        private static XmlElement GetPreparedConfigNode(XmlDocument xmlDoc)
        {
            // A null document yields null, which the callers treat as no logging configuration.
            if (xmlDoc == null)
            {
                return null;
            }

            // Hyphens instead of colons keep the timestamp valid in Windows file names; one
            // timestamp is shared by all appenders of this run.
            string timestamp = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            // Only configuration/log4net is used; without it, null is returned.
            XmlElement element = (XmlElement)xmlDoc.SelectSingleNode("/configuration/log4net");
            if (element == null)
            {
                return null;
            }
            // Each appender's file child holds the target path in its value attribute.
            XmlNodeList fileAppenders = element.SelectNodes("appender/file");

            if (fileAppenders == null)
            {
                return element;
            }

            string localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Example: %appdata%\Logs\%app%_%ts%.log becomes the local application data folder,
            // \Logs\, the product name, an underscore, the timestamp and .log. The attribute is
            // rewritten in the loaded document, which the returned element belongs to.
            foreach (XmlElement fileAppender in fileAppenders)
            {
                string filename = fileAppender.GetAttribute("value");
                filename = filename.Replace("%ts%", timestamp);
                filename = filename.Replace("%app%", Application.ProductName);
                filename = filename.Replace("%appdata%", localAppData);
                fileAppender.SetAttribute("value", filename);
            }
            return element;
        }

	    /// <summary>
	    /// Static, so the expiry notice below is shown at most once per process across all calls.
	    /// </summary>
	    private static bool licenseExpiredShowed;

        /// <summary>
        /// Check the licensing state and try to register an unlicensed user. This
        /// function handles all framework exceptions.
        /// </summary>
        public static void CheckLicense(IWin32Window parent, ITellaLinConnection connection, Guid userId, ILicensingService licensingService, UserRights downgradeTo)
        {
            // Single-entry list, used only to register this user on a fresh installation.
            List<Guid> ids = new List<Guid>();
            ids.Add(userId);

            try {
                int remainingDays;
                LicensingState state = licensingService.GetLicensingState(connection, userId, out remainingDays);

                switch (state) {

                    case LicensingState.RegisteredPermanently:
                        // With 1 to 9 days left the yearly notice shows; negative values show it
                        // as overdue by their absolute value (-3 shows 3); 0, or 10 and more, show
                        // nothing.
                        if (remainingDays != 0 && remainingDays < 10 && !licenseExpiredShowed)
                        {
                            if(remainingDays > 0)
                                ApplicationHelper.ShowInformation(parent, Reader, Resources.YearlyLicense, ApplicationHelper.ProductLabel, remainingDays.ToString());
                            else
                                ApplicationHelper.ShowInformation(parent, Reader, Resources.YearlyLicenseOverdue, ApplicationHelper.ProductLabel, Math.Abs(remainingDays).ToString());
                            licenseExpiredShowed = true;
                        }
                        break;

                    case LicensingState.RegisteredFor31Days:
                        // The 31-day registration warns at 10 days or fewer, including 0 and
                        // negatives.
                        if (remainingDays <= 10 && !licenseExpiredShowed)
                        {
                            ApplicationHelper.ShowInformation(parent, Reader, Resources.TestLicense, ApplicationHelper.ProductLabel, remainingDays.ToString());
                            licenseExpiredShowed = true;
                        }
                        break;

                    case LicensingState.FreshlyInstalled:
                        // On the first start after installation the current user is registered.
                        licensingService.RegisterUsers(connection, ids);
                        break;

                    case LicensingState.RegisteredNoMore:
                    case LicensingState.RegisteredForTrial:
                        // Thrown here so the catch below handles it: the error is shown and rights
                        // are downgraded.
                        throw new LicenseExpiredException();

                    case LicensingState.UnlicensedUser:
                        // A user without a licence keeps running, with rights reduced to
                        // downgradeTo.
                        ApplicationHelper.DowngradePrincipal(downgradeTo);
                        break;

                    default:
                        // Unknown states are only logged.
                        Factory.TechLogService.LogUndefinedState(typeof(TellaLinHelper),
                                                                 "CheckLicense",
                                                                 state);
                        break;
                }
            }
            catch (LicenseExpiredException ex) {
                // All three licensing exceptions get the same handling, shown and then rights
                // downgraded; other exception types reach the caller.
                ApplicationHelper.ShowException(parent, null, ex);
                ApplicationHelper.DowngradePrincipal(downgradeTo);
            }
            catch (NoUserLicenseLeftException ex) {
                ApplicationHelper.ShowException(parent, null, ex);
                ApplicationHelper.DowngradePrincipal(downgradeTo);
            }
            catch (ApplicationLicenseException ex) {
                ApplicationHelper.ShowException(parent, null, ex);
                ApplicationHelper.DowngradePrincipal(downgradeTo);
            }
        }

		/// <summary>
		/// Signature of the callback that StartApplication runs last.
		/// </summary>
		public delegate void ApplicationRunDelegate();
        /// <summary>
        /// Shared by Initialize and InitializeWpfClient and set once per process.
        /// </summary>
        private static bool isInitialized;

	    /// <summary>
	    /// Names used as keys for GetRegisteredString with the TpCommonDialogs reader.
	    /// </summary>
	    private enum Resources { OpenDatabase, CreateNewDatabase, CheckForUpdates, TestLicense, YearlyLicense, YearlyLicenseOverdue };
	}
}
