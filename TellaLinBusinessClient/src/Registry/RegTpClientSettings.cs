using TellaLin.UIDataModel.Settings;

namespace TellaLin.Business.Client.Registry
{
    /// <summary>
    /// Represents the TpClient settings stored in registry next to settings in RegistryBase
    /// </summary>
    internal class RegTpClientSettings : RegistryBase, IRegTpClientSettings
    {
        #region private fields

        /// <summary>
        /// The standard report used for automatic output.
        /// </summary>
        private string standardReport;

        private bool askOnClose;

        #endregion

        /// <summary>
        /// Create TpClient settings registry handler.
        /// </summary>
        public RegTpClientSettings()
            : base("TpClient")
        {
            ReadEntries();
        }

        #region Properties, inferfacte implementations

        public bool AskOnClose
        {
            get { return askOnClose; }
            set { askOnClose = value; }
        }
        /// <summary>
        /// Gets or sets the standard report to use for automatic output.
        /// </summary>
        public string StandardReport
        {
            get { return standardReport; }
            set { standardReport = value; }
        }

        #endregion


        /// <summary>
        /// Reads all registry entries.
        /// </summary>
        private void ReadEntries()
        {
            AskOnClose = GetBoolean("AskOnClose", true);
            StandardReport = GetString("StandardReport", "UserTimeSheet");
        }

        /// <summary>
        /// Writes all registry entries.
        /// </summary>
        public void Save()
        {
            SetBoolean("AskOnClose", AskOnClose);
            WriteString("StandardReport", StandardReport);
        }
    }
}
