namespace TellaLin.Wpf.Common.UI.LicensingService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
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

namespace TellaLin.Wpf.Common.UI.LicensingService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LicensingService.ILicensingService")]
    public interface ILicensingService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicensingService/AddLicense", ReplyAction="http://tempuri.org/ILicensingService/AddLicenseResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        TellaLin.Core.Services.LicensingService.Dto.ApplicationLicenseDto AddLicense(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, string licensedFor, string licenseCode);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILicensingService/AddLicense", ReplyAction="http://tempuri.org/ILicensingService/AddLicenseResponse")]
        System.IAsyncResult BeginAddLicense(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, string licensedFor, string licenseCode, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.LicensingService.Dto.ApplicationLicenseDto EndAddLicense(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
    }
}
