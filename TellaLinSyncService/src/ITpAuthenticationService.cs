using System.Collections.Generic;
using System.ServiceModel;
using TellaLin.SyncService.Core;
using TellaLin.SyncService.Dto;

namespace TellaLin.SyncService {
    /// <summary>
    /// Authenticates a TellaLin user (TpAuthentication) and tells his rights; each operation hands back its fault
    /// (TpFault, or a TpAuthenticationFault for a refused logon), null where the call succeeded.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(TpAuthenticationFault))]
    public interface ITpAuthenticationService {
        [OperationContract]
        List<string> EvaluateAllowedFunctions(out TpFault fault, TpAuthentication authentication);

        [OperationContract]
        bool IsAccountPasswordProtected(out TpFault fault, TpAuthentication authentication);

        [OperationContract]
        bool ValidateAuthentication(out TpFault fault, TpAuthentication authentication);

        [OperationContract]
        void ValidateFunctionAccess(out TpFault fault, TpAuthentication authentication, string requiredFunction);

        [OperationContract]
        List<UserProfileDto> GetUseableUserProfiles(out TpFault fault, TpAuthentication authentication);
    }
}
