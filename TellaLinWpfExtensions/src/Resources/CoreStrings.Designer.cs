using System.Globalization;
using System.Resources;

namespace TellaLin.Wpf.Extensions.Resources
{
    /// <summary>Texts the WPF programs share: the messages of service, authentication and licence faults.</summary>
    public class CoreStrings
    {
        private static ResourceManager resourceMan;

        internal CoreStrings()
        {
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("TellaLin.Wpf.Extensions.Resources.CoreStrings", typeof(CoreStrings).Assembly);
                }
                return resourceMan;
            }
        }

        public static CultureInfo Culture { get; set; }

        public static string GenericServiceCallError { get { return ResourceManager.GetString("GenericServiceCallError", Culture); } }
        public static string IdentityProfileNotFound { get { return ResourceManager.GetString("IdentityProfileNotFound", Culture); } }
        public static string IncorrectPassword { get { return ResourceManager.GetString("IncorrectPassword", Culture); } }
        public static string InsufficientRights { get { return ResourceManager.GetString("InsufficientRights", Culture); } }
        public static string InsufficientRightsToSwitchIdentity { get { return ResourceManager.GetString("InsufficientRightsToSwitchIdentity", Culture); } }
        public static string LicenseExpired { get { return ResourceManager.GetString("LicenseExpired", Culture); } }
        public static string NoDatabaseConnection { get { return ResourceManager.GetString("NoDatabaseConnection", Culture); } }
        public static string NoRemoteConnection { get { return ResourceManager.GetString("NoRemoteConnection", Culture); } }
        public static string NoUserLicenseLeft { get { return ResourceManager.GetString("NoUserLicenseLeft", Culture); } }
        public static string OldDatabaseVersion { get { return ResourceManager.GetString("OldDatabaseVersion", Culture); } }
        public static string PasswordRequired { get { return ResourceManager.GetString("PasswordRequired", Culture); } }
        public static string TellaLinOutdated { get { return ResourceManager.GetString("TellaLinOutdated", Culture); } }
        public static string TestLicenseExpired { get { return ResourceManager.GetString("TestLicenseExpired", Culture); } }
        public static string UserProfileNotFound { get { return ResourceManager.GetString("UserProfileNotFound", Culture); } }
    }
}
