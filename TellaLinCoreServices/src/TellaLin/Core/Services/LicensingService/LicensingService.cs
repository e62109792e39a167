using PrilaVia.Utils.Mapping;
using TellaLin.Business;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.LicensingService.Dto;
using TellaLin.Dao.Licensing;
using TellaLin.UIDataModel.Settings;

namespace TellaLin.Core.Services.LicensingService
{
    /// <summary>
    /// Adds an application licence key, which the licensing service verifies (TpRegister) before it is kept; a key
    /// that does not verify is refused with its fault. Any user who may log on may add one, also once his trial is over.
    /// </summary>
    public class LicensingService : TpServiceBase, ILicensingService
    {
        public ApplicationLicenseDto AddLicense(out TpFault fault, TpAuthentication authentication, string licensedFor, string licenseCode)
        {
            ApplicationLicenseDto result = null;
            string appKey = string.IsNullOrEmpty(authentication.AppKey) ? TpProducts.ApplicationKey : authentication.AppKey;
            fault = Call(authentication, CAN_LOGON, () => result = Mapper.Map<IApplicationLicense, ApplicationLicenseDto>(
                Factory.GetTpClientLicensingService(appKey).AddApplicationLicense(Connection, licensedFor, licenseCode)));
            return result;
        }
    }
}
