/*
 * Configuration section named uipWebUpdate holding three string attributes, Release, Beta and
 * Nightly, each read and written through the section's indexer under its attribute name; none is
 * marked required and none declares a default.
 */
using System.Configuration;

namespace TellaLin.UIDataModel.WebUpdate
{
    public class WebUpdateSection : ConfigurationSection
    {
        public const string Section = "uipWebUpdate";

        [ConfigurationProperty("Release")]
        public string Release
        {
            get { return (string)this["Release"]; }
            set { this["Release"] = value; }
        }

        [ConfigurationProperty("Beta")]
        public string Beta
        {
            get { return (string)this["Beta"]; }
            set { this["Beta"] = value; }
        }

        [ConfigurationProperty("Nightly")]
        public string Nightly
        {
            get { return (string)this["Nightly"]; }
            set { this["Nightly"] = value; }
        }
    }
}
