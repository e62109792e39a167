/*
 * Checks for, downloads and starts a newer version of the program, and keeps the update settings.
 * An update check fills the WebUpdateInfo that the download and the later installation then work
 * with.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using TellaLin.ClientInterfaces.Core;
using TellaLin.UIDataModel.WebUpdate;

namespace TellaLin.ClientInterfaces.WebUpdateService
{
    /// <summary>
    /// Looks for a newer version at the update source of the configuration, downloads and starts it.
    /// </summary>
    public interface IWebUpdateService : ITellaLinService
    {
        bool IsUpdateAvailable(out WebUpdateInfo updateInfo, out WebUpdateCheckEnum checkEnumRoutine);
        /// <summary>
        /// Same check as the overload above, and also reports an error message through errorMsg.
        /// </summary>
        bool IsUpdateAvailable(out WebUpdateInfo updateInfo, out WebUpdateCheckEnum checkEnumRoutine, out string errorMsg);
        /// <summary>
        /// Reports progress and completion through the given handlers and returns a cancel action
        /// through cancelDownload.
        /// </summary>
        string DownloadWebUpdate(WebUpdateInfo updateInfo, DownloadProgressChangedEventHandler downloadProgress, AsyncCompletedEventHandler downloadCompleted, out Action cancelDownload);
        /// <summary>
        /// Reads the update info from a given URL; the overload below reads it by check kind.
        /// </summary>
        WebUpdateInfo GetWebUpdateInfo(string padUrl);
        WebUpdateInfo GetWebUpdateInfo(WebUpdateCheckEnum webUpdateCheckEnum);
        /// <summary>
        /// Starts the downloaded file and hands back the running process.
        /// </summary>
        bool StartWebUpdateInstallation(string localInstallationFile, out Process installationProcess);
        IRegWebUpdate LoadWebUpdateSettings();
        void SaveWebUpdateSettings(IRegWebUpdate webUpdate);
    }
}
