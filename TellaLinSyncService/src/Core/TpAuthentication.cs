/*
 * Carries the credentials and culture sent with each service call as a WCF data contract. The two
 * value constructors fill it in: the longer one chains to the shorter and then adds the web pair,
 * and the empty one lets the serializer build it.
 */
using System.Globalization;
using System.Runtime.Serialization;

namespace TellaLin.SyncService.Core
{
    [DataContract]
    public class TpAuthentication
    {
        public TpAuthentication(CultureInfo cultureInfo, string user, string hashedPassword)
        {
            // Only the culture name is kept, so a German (Germany) CultureInfo becomes the string
            // de-DE. cultureInfo must not be null.
            Culture = cultureInfo.Name;
            TpUser = user;
            TpHashedPwd = hashedPassword;
        }

        public TpAuthentication(CultureInfo cultureInfo, string webId, string webHashedPassword, string user, string hashedPassword)
         : this(cultureInfo, user, hashedPassword)
        {
            WebId = webId;
            WebHashedPwd = webHashedPassword;
        }

        /// <summary>
        ///   parameterless constructor required by WCF ProxyClient
        /// </summary>
        public TpAuthentication()
        {
        }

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
    }
}
