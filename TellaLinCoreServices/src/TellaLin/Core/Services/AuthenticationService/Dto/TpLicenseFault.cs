using System;
using System.Runtime.Serialization;
using TellaLin.Dao.Licensing;

namespace TellaLin.Core.Services.AuthenticationService.Dto
{
    /// <summary>
    /// The user's licence does not hold (LicensingState: trial over, licence expired, no user licence left, a key
    /// that does not verify): his rights were downgraded, the call still answered with what they allow.
    /// </summary>
    [DataContract]
    public class TpLicenseFault : TpFault
    {
        public TpLicenseFault(LicensingState licensingState, Exception licenseException) : base(licenseException)
        {
            LicensingState = licensingState;
        }

        [DataMember]
        public LicensingState LicensingState { get; set; }
    }
}
