using System.Net;
using de.prilavia.low.crypt.AraCrypt;
using TellaLin.UIDataModel.Settings;

namespace TellaLin.Business.Client.Registry
{
    /// <summary>
    /// Representing the WebUpdate Proxy settings stored in registry next to settings in RegistryBase
    /// </summary>
    internal class RegProxySettings : RegistryBase, IRegProxySettings
    {
        private const string DB_KEY = "MrWebUpdate";

        private bool useProxySettings;
        private string proxyHost;
        private string domain;
        private string user;
        private string password;
        private int proxyPort;

        /// <summary>
        /// Create the requiered class used for cryption/decyption of the password.
        /// </summary>
        private readonly Crypt crypting = new Crypt();

        public RegProxySettings()
            : base("WebUpdate")
        {
            ReadEntries();
        }

        public NetworkCredential Credentials
        {
            get
            {
                if (!UseProxySettings)
                {
                    return new NetworkCredential();
                }
                return new NetworkCredential(User, Password, Domain);
            }
        }


        public IWebProxy Proxy
        {
            get
            {
                if (!UseProxySettings)
                {
                    return WebRequest.DefaultWebProxy;
                }
                var myProxy = new WebProxy(ProxyHost, ProxyPort);
                myProxy.Credentials = Credentials;
                return myProxy;
            }
        }

        /// <summary>
        /// Decide, wether to use Proxy Settings or max. DefaultWebProxy and cred. are ignored.
        /// </summary>
        public bool UseProxySettings
        {
            get { return useProxySettings; }
            set { useProxySettings = value; }
        }

        /// <summary>
        /// Name of the proxy host.
        /// </summary>
        public string ProxyHost
        {
            get { return proxyHost; }
            set { proxyHost = value; }
        }

        /// <summary>
        /// Specify the Port.
        /// </summary>
        public int ProxyPort
        {
            get { return proxyPort; }
            set { proxyPort = value; }
        }

        /// <summary>
        /// Specify the Domain , where to login.
        /// </summary>
        public string Domain
        {
            get { return domain; }
            set { domain = value; }
        }

        /// <summary>
        /// Specify your proxy user.
        /// </summary>
        public string User
        {
            get { return user; }
            set { user = value; }
        }

        /// <summary>
        /// Specify your proxy password
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// Reads all registry entries.
        /// </summary>
        protected void ReadEntries()
        {
            domain = GetString("Domain");
            user = GetString("User");
            password = crypting.BinaryTransform(DB_KEY, crypting.HexToBin(GetString("Pwd")));
            useProxySettings = GetBoolean("UseProxy", false);
            proxyHost = GetString("ProxyHost");
            proxyPort = GetInteger("ProxyPort", 80);
        }

        /// <summary>
        /// Writes all registry entries.
        /// </summary>
        public void Save()
        {
            WriteString("Domain", domain);
            WriteString("User", user);
            WriteString("Pwd", crypting.BinToHex(crypting.BinaryTransform(DB_KEY, password)));
            SetBoolean("UseProxy", useProxySettings);
            WriteString("ProxyHost", proxyHost);
            SetInteger("ProxyPort", proxyPort);
        }
    }
}
