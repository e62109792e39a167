/*
 * Lists build kinds and reads the current one from the buildInfo attribute of a configuration
 * section.
 */
using System.Configuration;

namespace TellaLin.UIDataModel.Settings
{
    public enum AppBuildInfo
    {
        DebugBuild,
        NightlyBuild,
        BetaBuild,
        ReleaseBuild,
        Debug = DebugBuild,
        Developer = NightlyBuild,
        Productive = ReleaseBuild,
        /// <summary>
        /// Implicitly one above the preceding Productive (3), so its value is 4 and it has no
        /// alias.
        /// </summary>
        DebugSimulator
    }

    public class AppSettings : ConfigurationSection
    {
        public const string Section = "uipAppSettings";

        [ConfigurationProperty("buildInfo", DefaultValue = "NightlyBuild", IsRequired = true, IsKey = false)]
        public AppBuildInfo BuildInfo
        {
            get { return (AppBuildInfo) this["buildInfo"]; }
            set { this["buildInfo"] = value; }
        }
    }
}
