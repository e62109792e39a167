namespace TellaLin.Wpf.Common.UI.AuthenticationService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AuthenticationService.ITpAuthenticationService")]
    public interface ITpAuthenticationService {

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpAuthenticationService/ValidateAuthentication", ReplyAction="http://tempuri.org/ITpAuthenticationService/ValidateAuthenticationResponse")]
        string[] ValidateAuthentication(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITpAuthenticationService/ValidateAuthentication", ReplyAction="http://tempuri.org/ITpAuthenticationService/ValidateAuthenticationResponse")]
        System.IAsyncResult BeginValidateAuthentication(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        string[] EndValidateAuthentication(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpAuthenticationService/GetCoveredUserProfiles", ReplyAction="http://tempuri.org/ITpAuthenticationService/GetCoveredUserProfilesResponse")]
        TellaLin.Core.Services.AuthenticationService.Dto.UserProfileDto[] GetCoveredUserProfiles(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITpAuthenticationService/GetCoveredUserProfiles", ReplyAction="http://tempuri.org/ITpAuthenticationService/GetCoveredUserProfilesResponse")]
        System.IAsyncResult BeginGetCoveredUserProfiles(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.AuthenticationService.Dto.UserProfileDto[] EndGetCoveredUserProfiles(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpAuthenticationService/GetEntitledUserProfiles", ReplyAction="http://tempuri.org/ITpAuthenticationService/GetEntitledUserProfilesResponse")]
        TellaLin.Core.Services.AuthenticationService.Dto.UserProfileDto[] GetEntitledUserProfiles(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITpAuthenticationService/GetEntitledUserProfiles", ReplyAction="http://tempuri.org/ITpAuthenticationService/GetEntitledUserProfilesResponse")]
        System.IAsyncResult BeginGetEntitledUserProfiles(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.AuthenticationService.Dto.UserProfileDto[] EndGetEntitledUserProfiles(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicensingState", Namespace="http://schemas.datacontract.org/2004/07/TellaLin.Dao.Licensing")]
    public enum LicensingState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoLicense = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TestLicenseFound = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TestLicenseExpired = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicenseFound = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicenseExpired = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 5,
    }
}
