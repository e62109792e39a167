using System;
using TellaLin.UIDataModel.Settings;

namespace TellaLin.Business.Client.Registry
{

    /// <summary>
    /// Represents the TpUserSync settings stored in registry next to settings in RegistryBase
    /// </summary>
    internal class RegSyncSettings : RegistryBase, IRegSyncSettings
    {

        /// <summary>
        /// Add TP user sync to registry root.
        /// </summary>
        public RegSyncSettings()
            : base("MelneTix")
        {
            ReadEntries();
        }

        /// <summary>
        /// Reads all registry entries.
        /// </summary>
        protected void ReadEntries()
        {
            LastUsedDownloadMail = GetString("LastUsedDownloadMail", string.Empty);
            LastUsedUploadMail = GetString("LastUsedUploadMail", string.Empty);
        }

        /// <summary>
        /// Writes all registry entries.
        /// </summary>
        public void Save()
        {
            WriteString("LastUsedDownloadMail", LastUsedDownloadMail);
            WriteString("LastUsedUploadMail", LastUsedUploadMail);
        }

        /// <summary>
        /// Last used Mail Address used for Download of an User (gathered from Mail subject).
        /// </summary>
        public String LastUsedDownloadMail { get; set; }


        /// <summary>
        /// Last Used Email Address used for Upload of an User (gathered from Mail subject).
        /// </summary>
        public String LastUsedUploadMail { get; set; }
    }
}
