/*
 * Fault for failed logons. It takes the message and type name of a new LogonException and keeps
 * the failure reason out of the serialized data.
 */
using System.Runtime.Serialization;
using TellaLin.Interfaces.UserService;

namespace TellaLin.SyncService.Core
{
    [DataContract]
    public class TpAuthenticationFault : TpFault
    {
        public TpAuthenticationFault(AuthenticationFailure failure) : base(new LogonException())
        {
            this.Failure = failure;
        }

        [IgnoreDataMember]
        public AuthenticationFailure Failure { get; private set; }
    }
}
