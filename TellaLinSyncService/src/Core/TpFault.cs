/*
 * Error description sent over WCF in place of an exception. The exception constructor turns an
 * exception into code -1, its message and its type name. It then recurses into InnerFault for each
 * inner exception, so the whole chain arrives as nested faults. KnownType lets the serializer
 * accept the logon subclass wherever a TpFault is declared.
 */
using System;
using System.Runtime.Serialization;

namespace TellaLin.SyncService.Core
{
    /// <summary>
    /// Base Fault for communication exceptions via WCF
    /// </summary>
    [DataContract]
    [KnownType(typeof(TpAuthenticationFault))]
    public class TpFault
    {
        public TpFault()
        {
        }

        public TpFault(string reason)
        {
            this.Message = reason;
        }

        public TpFault(int errorCode, string reason)
        {
            this.ErrorCode = errorCode;
            this.Message = reason;
        }

        public TpFault(int errorCode, string reason, string faultType)
        {
            this.ErrorCode = errorCode;
            this.Message = reason;
            this.FaultType = faultType;
        }

        public TpFault(Exception ex) : this(-1, ex.Message, ex.GetType().FullName)
        {
            if (ex.InnerException != null)
            {
                this.InnerFault = new TpFault(ex.InnerException);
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
            // For example, a TimeoutException with message Timeout gives 'Timeout'
            // (-1,System.TimeoutException).
            return $"'{Message}' ({ErrorCode},{FaultType})";
        }
    }
}
