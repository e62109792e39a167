/*
 * Fault detail that the service operations hand back: an error code, a message and a type name,
 * with an optional inner fault. KnownType lets the two derived faults travel where TpFault is
 * declared.
 */
using System;
using System.Runtime.Serialization;

namespace TellaLin.Core.Services.AuthenticationService.Dto
{
    /// <summary>
    /// Base Fault for communication exceptions via WCF
    /// </summary>
    [DataContract]
    [KnownType(typeof(TpAuthenticationFault))]
    [KnownType(typeof(TpLicenseFault))]
    public class TpFault
    {
        public TpFault()
        {
        }

        public TpFault(string reason)
        {
            Message = reason;
        }

        public TpFault(int errorCode, string reason, string faultType)
        {
            ErrorCode = errorCode;
            Message = reason;
            FaultType = faultType;
        }

        /// <summary>
        /// Sets error code -1 and copies the exception's message and full type name, then recurses
        /// into the inner exception, so nested exceptions become a chain of InnerFault objects.
        /// </summary>
        public TpFault(Exception ex) : this(-1, ex.Message, ex.GetType().FullName)
        {
            if (ex.InnerException != null)
            {
                InnerFault = new TpFault(ex.InnerException);
            }
        }

        [DataMember]
        public int ErrorCode { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string FaultType { get; set; }

        [DataMember]
        public TpFault InnerFault { get; set; }

        public override string ToString()
        {
            return $"'{Message}' ({ErrorCode},{FaultType})";
        }
    }
}
