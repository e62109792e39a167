using System.ServiceModel;
using TellaLin.Core.Services.AuthenticationService.Dto;

namespace TellaLin.Core.Services.AuthenticationService
{
    /// <summary>Authenticates a TellaLin user and tells his permissions and the profiles he may use.</summary>
    [ServiceContract]
    public interface ITpAuthenticationService
    {
        [OperationContract]
        string[] ValidateAuthentication(out TpFault fault, TpAuthentication authentication);

        [OperationContract]
        UserProfileDto[] GetCoveredUserProfiles(out TpFault fault, TpAuthentication authentication);

        [OperationContract]
        UserProfileDto[] GetEntitledUserProfiles(out TpFault fault, TpAuthentication authentication);
    }
}
