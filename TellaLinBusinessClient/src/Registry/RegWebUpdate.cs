using System;
using System.Configuration;
using de.prilavia.low.crypt.AraCrypt;
using TellaLin.UIDataModel.Settings;
using TellaLin.UIDataModel.WebUpdate;

namespace TellaLin.Business.Client.Registry
{
    /// <summary>
    /// Represents the WebUpdate Values stored in registry next to settings in RegistryBase
    /// </summary>
    internal class RegWebUpdate : RegistryBase, IRegWebUpdate
    {
        private bool isWebUpdateCheckActive;
        private DateTime lastWebUpdateCheck;
        private WebUpdateCheckEnum webUpdateCheckEnum;
        private int timeSpanInDaysBetweenCheck;

        /// <summary>
        /// Create the requiered class used for cryption/decyption of the password.
        /// </summary>
        private readonly Crypt crypting = new Crypt();


        /// <summary>
        /// Add WebUpdate settings to registry.
        /// </summary>
        public RegWebUpdate()
            : base("WebUpdate")
        {
            ReadEntries();
        }

        /// <summary>
        /// Specify, wether WebUpdates should be deactivated or not.
        /// </summary>
        public bool IsWebUpdateCheckActive
        {
            get { return isWebUpdateCheckActive; }
            set { isWebUpdateCheckActive = value; }
        }

        /// <summary>
        /// Specify the Date of the last WebUpdate-Check
        /// </summary>
        public DateTime LastWebUpdateCheck
        {
            get { return lastWebUpdateCheck; }
            set { lastWebUpdateCheck = value; }
        }

        /// <summary>
        /// Specify, wehen to check last to webupdates
        /// </summary>
        public WebUpdateCheckEnum WebUpdateCheckEnum
        {
            get { return webUpdateCheckEnum; }
            set { webUpdateCheckEnum = value; }
        }

        /// <summary>
        /// Specify the interval in days between two checks.
        /// </summary>
        public int TimeSpanInDaysBetweenCheck
        {
            get { return timeSpanInDaysBetweenCheck; }
            set { timeSpanInDaysBetweenCheck = value; }
        }

        /// <summary>
        /// Reads all registry entries.
        /// </summary>
        protected void ReadEntries()
        {
            isWebUpdateCheckActive = GetBoolean("WebUpdateCheckActive", true);
            lastWebUpdateCheck = new DateTime(GetLong("LastWebUpdateCheck", DateTime.MinValue.Ticks));
            if (string.IsNullOrEmpty(GetString("WebUpdateCheck")))
            {
                var options = ConfigurationManager.GetSection("uipAppSettings") as AppSettings;
                if (options == null)
                    webUpdateCheckEnum = WebUpdateCheckEnum.OnConnection;
                else
                {
                    switch (options.BuildInfo)
                    {
                        case AppBuildInfo.Debug:
                        case AppBuildInfo.DebugSimulator:
                            webUpdateCheckEnum = WebUpdateCheckEnum.OnConnection;
                            break;
                        case AppBuildInfo.Productive:
                            webUpdateCheckEnum = WebUpdateCheckEnum.InBackGround;
                            break;
                        case AppBuildInfo.Developer:
                            webUpdateCheckEnum = WebUpdateCheckEnum.InBackGroundDaily;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
            else
            {
                webUpdateCheckEnum = (WebUpdateCheckEnum)Enum.Parse(typeof(WebUpdateCheckEnum), GetString("WebUpdateCheck"));
            }
            timeSpanInDaysBetweenCheck = GetInteger("TimeSpanBetweenCheck", 7);
        }

        /// <summary>
        /// Writes all registry entries.
        /// </summary>
        public void Save()
        {
            SetBoolean("WebUpdateCheckActive", isWebUpdateCheckActive);
            SetLong("LastWebUpdateCheck", lastWebUpdateCheck.Ticks);
            WriteString("WebUpdateCheck", webUpdateCheckEnum.ToString());
            SetInteger("TimeSpanBetweenCheck", timeSpanInDaysBetweenCheck);
        }

        /// <summary>
        /// Specify, whether a webUpdate needs to be done.
        /// </summary>
        public bool NeedToCheckForUpdates
        {
            get
            {
                return (IsWebUpdateCheckActive &&
                    DateTime.Today >= (LastWebUpdateCheck.AddDays(TimeSpanInDaysBetweenCheck).Date));
            }
        }
    }

}
