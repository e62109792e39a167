namespace TellaLin.Wpf.Common.UI.TimeEntryService {
    using System.Runtime.Serialization;
    using System;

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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeEntrySaveResult", Namespace="http://schemas.datacontract.org/2004/07/TellaLin.Dao.TimeEntries")]
    public enum TimeEntrySaveResult : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotSaved = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ok = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BreakEnforced = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmptyBreakEntry = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeEntryType", Namespace="http://schemas.datacontract.org/2004/07/TellaLin.Dao.TimeEntries")]
    public enum TimeEntryType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WorkTime = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DrivingTime = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Leave = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sickness = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TakeOvertime = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BankHoliday = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OfficialBankHoliday = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Weekend = 7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TimeEntryService.ITimeEntryService")]
    public interface ITimeEntryService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITimeEntryService/DeleteTimeEntries", ReplyAction="http://tempuri.org/ITimeEntryService/DeleteTimeEntriesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault DeleteTimeEntries(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid[] timeEntryIds);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITimeEntryService/DeleteTimeEntries", ReplyAction="http://tempuri.org/ITimeEntryService/DeleteTimeEntriesResponse")]
        System.IAsyncResult BeginDeleteTimeEntries(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid[] timeEntryIds, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndDeleteTimeEntries(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITimeEntryService/ValidateAndSaveTimeEntry", ReplyAction="http://tempuri.org/ITimeEntryService/ValidateAndSaveTimeEntryResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        TimeEntrySaveResult ValidateAndSaveTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryService.Dto.TimeEntrySaveDto timeEntry);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITimeEntryService/ValidateAndSaveTimeEntry", ReplyAction="http://tempuri.org/ITimeEntryService/ValidateAndSaveTimeEntryResponse")]
        System.IAsyncResult BeginValidateAndSaveTimeEntry(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryService.Dto.TimeEntrySaveDto timeEntry, System.AsyncCallback callback, object asyncState);
        
        TimeEntrySaveResult EndValidateAndSaveTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITimeEntryService/ValidateAndSaveRestrictedTimeEntry", ReplyAction="http://tempuri.org/ITimeEntryService/ValidateAndSaveRestrictedTimeEntryResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        TimeEntrySaveResult ValidateAndSaveRestrictedTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryRestrictedSaveDto timeEntry);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITimeEntryService/ValidateAndSaveRestrictedTimeEntry", ReplyAction="http://tempuri.org/ITimeEntryService/ValidateAndSaveRestrictedTimeEntryResponse")]
        System.IAsyncResult BeginValidateAndSaveRestrictedTimeEntry(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryRestrictedSaveDto timeEntry, System.AsyncCallback callback, object asyncState);
        
        TimeEntrySaveResult EndValidateAndSaveRestrictedTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
    }
}
