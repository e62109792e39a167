/*
 * Checks configured web locations for a newer build of the application, downloads the installer
 * and starts it. IsUpdateAvailable reads the channel preference from the registry and the channel
 * URLs from the uipWebUpdate configuration section. It then fetches each channel's XML description
 * through GetWebUpdateInfo and compares that version with the running assembly's version.
 * DownloadWebUpdate copies the installer to the temp folder asynchronously, and
 * StartWebUpdateInstallation ends a set of named processes before launching it. All HTTP requests
 * use the registry proxy settings and the same user-agent string.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.XPath;
using TellaLin.Business.Client.Registry;
using TellaLin.ClientInterfaces.Core;
using TellaLin.ClientInterfaces.WebUpdateService;
using TellaLin.UIDataModel.WebUpdate;
using PrilaVia.Utils;

namespace TellaLin.Business.Client
{
    public class WebUpdateService : ClientServiceBase, IWebUpdateService
    {
        #region Implementation of IWebUpdateService
        /// <summary>
        /// Today's date is saved as the last check before any channel is queried, so it is recorded
        /// even if a request throws. A missing configuration section returns earlier and saves
        /// nothing.
        /// </summary>
        public bool IsUpdateAvailable(out WebUpdateInfo updateInfo, out WebUpdateCheckEnum checkEnumRoutine)
        {
            checkEnumRoutine = WebUpdateCheckEnum.None;
            updateInfo = null;

            RegWebUpdate regWebUpdate = new RegWebUpdate();
            LogService.LogMethodInvocation(GetType(), "CheckForNewerVersion");

            WebUpdateSection updateSection = ConfigurationManager.GetSection("uipWebUpdate") as WebUpdateSection;

            if (updateSection == null)
            {
               LogService.LogInformation(GetType(), "No WebUpdate Section found in configuration file");
               return false;
            }

            Version currentVersion = GetType().Assembly.GetName().Version;

            regWebUpdate.LastWebUpdateCheck = DateTime.Today;
            regWebUpdate.Save();

            // nightly
            if (regWebUpdate.WebUpdateCheckEnum >= WebUpdateCheckEnum.EveryNight)
            {
                checkEnumRoutine = WebUpdateCheckEnum.EveryNight;
                updateInfo = GetWebUpdateInfo(updateSection.Nightly);

                // A null result means the description was not found, and a positive CompareTo
                // result is taken to mean the published version is newer than the running one.
                if (updateInfo != null && updateInfo.CompareTo(currentVersion) > 0)
                    return true;
            }

            // beta
            if (regWebUpdate.WebUpdateCheckEnum >= WebUpdateCheckEnum.EveryWeekOnBetaVersions)
            {
                checkEnumRoutine = WebUpdateCheckEnum.EveryWeekOnBetaVersions;
                updateInfo = GetWebUpdateInfo(updateSection.Beta);

                if (updateInfo != null && updateInfo.CompareTo(currentVersion) > 0)
                    return true;
            }

            // release
            if (regWebUpdate.WebUpdateCheckEnum >= WebUpdateCheckEnum.EveryWeekOnReleaseVersions)
            {
                checkEnumRoutine = WebUpdateCheckEnum.EveryWeekOnReleaseVersions;
                updateInfo = GetWebUpdateInfo(updateSection.Release);

                if (updateInfo != null && updateInfo.CompareTo(currentVersion) > 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Catches any exception from the check, logs it and returns its message, then resets both
        /// out values so the caller gets None and null.
        /// </summary>
        public bool IsUpdateAvailable(out WebUpdateInfo updateInfo, out WebUpdateCheckEnum checkEnumRoutine, out string errorMsg)
        {
            try
            {
                errorMsg = string.Empty;
                return IsUpdateAvailable(out updateInfo, out checkEnumRoutine);
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
                LogService.LogException(GetType(), ex);
            }

            checkEnumRoutine = WebUpdateCheckEnum.None;
            updateInfo = null;
            return false;
        }

        public string DownloadWebUpdate(WebUpdateInfo updateInfo, DownloadProgressChangedEventHandler downloadProgress, AsyncCompletedEventHandler downloadCompleted, out Action cancelDownload)
        {
            LogService.LogMethodInvocation(GetType(), "DownloadWebUpdate", updateInfo.DownloadUrl);

            IsNotNull(updateInfo, "The updateInfo object is null");

            // The local file takes the last segment of the download URL inside the temp folder, so
            // a URL ending in setup.exe gives setup.exe in the temp folder.
            string localInstallationFile = Path.Combine(Path.GetTempPath(), Path.GetFileName(updateInfo.DownloadUrl));
            RegProxySettings proxySetings = new RegProxySettings();

            // The client is not disposed here because the download outlives this call. The
            // completion handler added below detaches the caller's handlers and disposes the
            // client, and it runs after the caller's handler because it is added later. Cancelling
            // also raises the completion event.
            WebClient client = new WebClient();
            client.Credentials = (ICredentials)proxySetings.Credentials;
            client.Proxy = proxySetings.Proxy;
            client.Headers.Add("user-agent", UserAgent);
            client.DownloadProgressChanged += downloadProgress;
            client.DownloadFileCompleted += downloadCompleted;
            client.DownloadFileCompleted += (sender, e) => { client.DownloadProgressChanged -= downloadProgress; client.DownloadFileCompleted -= downloadCompleted; client.Dispose(); };
            client.DownloadFileAsync(new Uri(updateInfo.DownloadUrl), localInstallationFile);

            // The returned path is known at once, but the file is complete only after
            // downloadCompleted fires. cancelDownload calls CancelAsync on this same client.
            cancelDownload = client.CancelAsync;

            return localInstallationFile;
        }

        public WebUpdateInfo GetWebUpdateInfo(string padUrl)
        {
            LogService.LogMethodInvocation(GetType(), "GetWebUpdateInfo", padUrl);

            // An empty URL fails this check before any request is made.
            IsNotEmpty(padUrl, "No url for the pad file specified");

            RegProxySettings proxySetings = new RegProxySettings();

            using (WebClient client = new WebClient())
            {
                try
                {
                    client.Credentials = (ICredentials)proxySetings.Credentials;
                    client.Proxy = proxySetings.Proxy;
                    client.Headers.Add("user-agent", UserAgent);

                    using (Stream stream = client.OpenRead(padUrl))
                    using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                    {
                        XPathDocument xmlDoc810 = new XPathDocument(reader);
                        XPathNavigator xmlNav810 = xmlDoc810.CreateNavigator();

                        XPathNodeIterator nameNode = xmlNav810.Select("/XML_DIZ_INFO/Program_Info/Program_Name");
                        XPathNodeIterator versionNode = xmlNav810.Select("/XML_DIZ_INFO/Program_Info/Program_Version");
                        XPathNodeIterator updateUrlNode = xmlNav810.Select("/XML_DIZ_INFO/Web_Info/Application_URLs/Application_Info_URL");
                        XPathNodeIterator downloadUrlNode = xmlNav810.Select("/XML_DIZ_INFO/Web_Info/Download_URLs/Primary_Download_URL");

                        // Only the first match of each path is read. The four values are passed to
                        // WebUpdateInfo as name, version, download URL and info URL.
                        nameNode.MoveNext();
                        versionNode.MoveNext();
                        updateUrlNode.MoveNext();
                        downloadUrlNode.MoveNext();

                        return new WebUpdateInfo(nameNode.Current.Value, versionNode.Current.Value, downloadUrlNode.Current.Value, updateUrlNode.Current.Value);
                    }
                }
                catch (WebException ex)
                {
                    HttpWebResponse response = ex.Response as HttpWebResponse;

                    // A 404 counts as no published version and returns null; any other web error
                    // is rethrown to the caller.
                    if (response != null && response.StatusCode == HttpStatusCode.NotFound)
                    {
                        LogService.LogWarning(GetType(), string.Format("Not found: {0}", padUrl));
                        return null;
                    }
                    else throw;
                }
            }
        }

        /// <summary>
        /// Unlike IsUpdateAvailable, this queries one channel only, the highest one the setting
        /// includes, with no fallback. Settings below the release level return null.
        /// </summary>
        public WebUpdateInfo GetWebUpdateInfo(WebUpdateCheckEnum webUpdateCheckEnum)
        {
            WebUpdateSection updateSection = ConfigurationManager.GetSection("uipWebUpdate") as WebUpdateSection;

            if (updateSection == null)
            {
                LogService.LogInformation(GetType(), "No WebUpdate Section found in configuration file");
                return null;
            }

            LogService.LogMethodInvocation(GetType(), "GetWebUpdateInfo", webUpdateCheckEnum);

            // nightly
            if (webUpdateCheckEnum >= WebUpdateCheckEnum.EveryNight)
                return GetWebUpdateInfo(updateSection.Nightly);

            // beta
            if (webUpdateCheckEnum >= WebUpdateCheckEnum.EveryWeekOnBetaVersions)
                return GetWebUpdateInfo(updateSection.Beta);

            // release
            if (webUpdateCheckEnum >= WebUpdateCheckEnum.EveryWeekOnReleaseVersions)
                return GetWebUpdateInfo(updateSection.Release);

            return null;
        }

        public bool StartWebUpdateInstallation(string localInstallationFile, out Process installationProcess)
        {
            installationProcess = null;
            // A missing installer file returns false before any process is touched.
            if (!File.Exists(localInstallationFile))
                return false;

            string[] appsToKillBeforeUpdate = new[] { "HolidayEditor", "TpClientGui", "TpDatabaseAssistent", "NorneRex", "MelneTix", "TpProfiles", "TpStudio"};
            string currentProcessName = Process.GetCurrentProcess().ProcessName;

            // Every running process with a listed name is killed, except those sharing the current
            // process's name, so the calling application is not ended when its name is on the
            // list.
            foreach (string processName in appsToKillBeforeUpdate)
            {
                if (processName == currentProcessName)
                    continue;

                Process[] processesByName = Process.GetProcessesByName(processName);
                foreach (Process process in processesByName)
                {
                    process.Kill();
                }
            }

            // The installer starts in StartUpPath. The method returns Process.Start's result and
            // hands the Process back through the out parameter.
            installationProcess = new Process();
            installationProcess.StartInfo.FileName = localInstallationFile;
            installationProcess.StartInfo.WorkingDirectory = StartUpPath;

            return installationProcess.Start();
        }

        public IRegWebUpdate LoadWebUpdateSettings()
        {
            return new RegWebUpdate();
        }

        public void SaveWebUpdateSettings(IRegWebUpdate webUpdate)
        {
            // Converted to the registry-backed type through Clone so that Save can write it.
            RegWebUpdate regWebUpdate = (RegWebUpdate)webUpdate.Clone<RegWebUpdate,IRegWebUpdate>();
            regWebUpdate.Save();
        }
        #endregion

        #region Properies
        /// <summary>
        /// The product name plus the running assembly version, for example TellaLin 2.1.0.0.
        /// </summary>
        string UserAgent
        {
            get
            {
                Version currentVersion = GetType().Assembly.GetName().Version;
                return "TellaLin " + currentVersion;
            } 
        }
        #endregion

    }
}
