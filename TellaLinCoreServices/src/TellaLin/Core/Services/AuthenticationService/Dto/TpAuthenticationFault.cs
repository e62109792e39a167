/*
 * Carries a refused logon to the client as a fault whose base fields come from a new
 * LogonException, with the reason kept in Failure.
 */
using System.Runtime.Serialization;
using TellaLin.Interfaces.UserService;

namespace TellaLin.Core.Services.AuthenticationService.Dto
{
    /// <summary>A refused logon; Failure tells why.</summary>
    [DataContract]
    public class TpAuthenticationFault : TpFault
    {
        public TpAuthenticationFault(AuthenticationFailure failure) : base(new LogonException())
        {
            Failure = failure;
        }

        [DataMember]
        public AuthenticationFailure Failure { get; set; }
    }
}
