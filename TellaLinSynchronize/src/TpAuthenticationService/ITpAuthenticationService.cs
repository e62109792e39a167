#pragma warning disable 1591

namespace TellaLin.Synchronize.TpAuthenticationService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TpAuthenticationService.ITpAuthenticationService")]
    public interface ITpAuthenticationService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpAuthenticationService/ValidateAuthentication", ReplyAction="http://tempuri.org/ITpAuthenticationService/ValidateAuthenticationResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        string[] ValidateAuthentication(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITpAuthenticationService/ValidateAuthentication", ReplyAction="http://tempuri.org/ITpAuthenticationService/ValidateAuthenticationResponse")]
        System.IAsyncResult BeginValidateAuthentication(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        string[] EndValidateAuthentication(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpAuthenticationService/GetCoveredUserProfiles", ReplyAction="http://tempuri.org/ITpAuthenticationService/GetCoveredUserProfilesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        TellaLin.Core.Services.AuthenticationService.Dto.UserProfileDto[] GetCoveredUserProfiles(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITpAuthenticationService/GetCoveredUserProfiles", ReplyAction="http://tempuri.org/ITpAuthenticationService/GetCoveredUserProfilesResponse")]
        System.IAsyncResult BeginGetCoveredUserProfiles(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.AuthenticationService.Dto.UserProfileDto[] EndGetCoveredUserProfiles(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpAuthenticationService/GetEntitledUserProfiles", ReplyAction="http://tempuri.org/ITpAuthenticationService/GetEntitledUserProfilesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        TellaLin.Core.Services.AuthenticationService.Dto.UserProfileDto[] GetEntitledUserProfiles(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITpAuthenticationService/GetEntitledUserProfiles", ReplyAction="http://tempuri.org/ITpAuthenticationService/GetEntitledUserProfilesResponse")]
        System.IAsyncResult BeginGetEntitledUserProfiles(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.AuthenticationService.Dto.UserProfileDto[] EndGetEntitledUserProfiles(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
    }
}

#pragma warning restore 1591
