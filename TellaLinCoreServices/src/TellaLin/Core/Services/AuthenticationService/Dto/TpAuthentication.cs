using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;

namespace TellaLin.Core.Services.AuthenticationService.Dto
{
    /// <summary>
    /// Who calls a service: the TellaLin user (TpUser, his hashed password), the identity he acts for, the calling
    /// application's key and the culture of the answers. Permissions are what ValidateAuthentication gave the client.
    /// </summary>
    [DataContract]
    public class TpAuthentication
    {
        public TpAuthentication(CultureInfo cultureInfo, string appKey, string user, string hashedPassword)
        {
            Culture = cultureInfo.Name;
            AppKey = appKey;
            TpUser = user;
            TpHashedPwd = hashedPassword;
        }

        /// <summary>parameterless constructor required by WCF ProxyClient</summary>
        public TpAuthentication()
        {
        }

        [DataMember(IsRequired = false)]
        public string AppKey { get; set; }

        [DataMember(IsRequired = false)]
        public string WebId { get; set; }

        [DataMember(IsRequired = false)]
        public string WebHashedPwd { get; set; }

        [DataMember(IsRequired = true)]
        public string TpUser { get; set; }

        [DataMember(IsRequired = false)]
        public string TpHashedPwd { get; set; }

        [DataMember(IsRequired = false)]
        public string Identity { get; set; }

        [DataMember(IsRequired = true)]
        public string Culture { get; set; }

        [IgnoreDataMember]
        public HashSet<string> Permissions { get; set; }
    }
}
