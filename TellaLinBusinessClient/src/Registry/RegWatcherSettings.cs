using TellaLin.UIDataModel.Settings;

namespace TellaLin.Business.Client.Registry
{

    /// <summary>
    /// Represents the NorneRex settings stored in registry next to settings in RegistryBase
    /// </summary>
    internal class RegWatcherSettings : RegistryBase, IRegWatcherSettings
    {
        /// <summary>
        /// Create the NorneRex registry settings handler.
        /// </summary>
        public RegWatcherSettings()
            : base("NorneRex")
        {
            ReadEntries();
        }


        /// <summary>
        /// Reads all registry entries.
        /// </summary>
        protected void ReadEntries()
        {
            PinStyle = GetString("PinStyle", "AlwaysOff");
            ActiveScreen = GetInteger("Screen", 0);
            DockedTo = GetString("DockedTo", "Right");
            Opacity = GetInteger("Opacity", 100);
            SlideInLatency = GetInteger("SlideInLatency", 600);
            AnimationDuration = GetInteger("AnimationDuration", 300);
            WatcherIcon = GetString("WatcherIcon", "SysTray");
        }

        /// <summary>
        /// Writes all registry entries. 
        /// </summary>
        public void Save()
        {
            WriteString("PinStyle", PinStyle);
            SetInteger("Screen", ActiveScreen);
            WriteString("DockedTo", DockedTo);
            SetInteger("Opacity", Opacity);
            SetInteger("SlideInLatency", SlideInLatency);
            SetInteger("AnimationDuration", AnimationDuration);
            WriteString("WatcherIcon", WatcherIcon);
        }

        #region Properties, interface implementations

        /// <summary>
        /// Gets or sets the pin style of the NorneRex
        /// </summary>
        public string PinStyle { get; set; }

        /// <summary>
        /// Gets or sets the Screen that is used by the NorneRex
        /// </summary>
        public int ActiveScreen { get; set; }

        /// <summary>
        /// Gets or sets the position of the NorneRex
        /// </summary>
        public string DockedTo { get; set; }

        /// <summary>
        /// Gets or sets the Opacity of the NorneRex
        /// </summary>
        public int Opacity { get; set; }

        /// <summary>
        /// Gets or sets the SlideInLatency of the NorneRex
        /// </summary>
        public int SlideInLatency { get; set; }

        /// <summary>
        /// Gets or sets Animation Duration of the NorneRex
        /// </summary>
        public int AnimationDuration { get; set; }

        /// <summary>
        /// Gets or sets the tray icon style in nonPin Mode of the NorneRex
        /// </summary>
        public string WatcherIcon { get; set; }

        #endregion
    }
}
