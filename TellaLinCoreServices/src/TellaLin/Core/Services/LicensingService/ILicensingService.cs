/*
 * Contract to add a licence code for a named licensee, returning the added licence and any fault
 * through the out parameter.
 */
using System.ServiceModel;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.LicensingService.Dto;

namespace TellaLin.Core.Services.LicensingService
{
    [ServiceContract]
    public interface ILicensingService
    {
        [OperationContract]
        ApplicationLicenseDto AddLicense(out TpFault fault, TpAuthentication authentication, string licensedFor, string licenseCode);
    }
}
