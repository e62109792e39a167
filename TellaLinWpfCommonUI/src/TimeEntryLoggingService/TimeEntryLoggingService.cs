namespace TellaLin.Wpf.Common.UI.TimeEntryLoggingService {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeEntryLoggingState", Namespace="http://schemas.datacontract.org/2004/07/TellaLin.Dao.Enums")]
    public enum TimeEntryLoggingState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoActiveEntry = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WorkTimeLogging = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BreakTimeLogging = 3,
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
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TimeEntryLoggingService.ITimeEntryLoggingService")]
    public interface ITimeEntryLoggingService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITimeEntryLoggingService/GetActiveTimeEntry", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/GetActiveTimeEntryResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto GetActiveTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITimeEntryLoggingService/GetActiveTimeEntry", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/GetActiveTimeEntryResponse")]
        System.IAsyncResult BeginGetActiveTimeEntry(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto EndGetActiveTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITimeEntryLoggingService/StartWorkTimeLogging", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/StartWorkTimeLoggingResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto StartWorkTimeLogging(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, out TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[] todayEntries, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId, System.Guid taskId, string description);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITimeEntryLoggingService/StartWorkTimeLogging", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/StartWorkTimeLoggingResponse")]
        System.IAsyncResult BeginStartWorkTimeLogging(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId, System.Guid taskId, string description, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto EndStartWorkTimeLogging(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, out TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[] todayEntries, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITimeEntryLoggingService/StartBreakTimeLogging", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/StartBreakTimeLoggingResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto StartBreakTimeLogging(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITimeEntryLoggingService/StartBreakTimeLogging", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/StartBreakTimeLoggingResponse")]
        System.IAsyncResult BeginStartBreakTimeLogging(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto EndStartBreakTimeLogging(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITimeEntryLoggingService/EndLogging", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/EndLoggingResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto EndLogging(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, out System.Nullable<System.TimeSpan> committedWorkTime, out TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[] todayEntries, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITimeEntryLoggingService/EndLogging", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/EndLoggingResponse")]
        System.IAsyncResult BeginEndLogging(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto EndEndLogging(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, out System.Nullable<System.TimeSpan> committedWorkTime, out TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[] todayEntries, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITimeEntryLoggingService/CancelLogging", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/CancelLoggingResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault CancelLogging(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITimeEntryLoggingService/CancelLogging", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/CancelLoggingResponse")]
        System.IAsyncResult BeginCancelLogging(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndCancelLogging(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITimeEntryLoggingService/LockSession", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/LockSessionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault LockSession(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITimeEntryLoggingService/LockSession", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/LockSessionResponse")]
        System.IAsyncResult BeginLockSession(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndLockSession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITimeEntryLoggingService/UnlockSession", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/UnlockSessionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto UnlockSession(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITimeEntryLoggingService/UnlockSession", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/UnlockSessionResponse")]
        System.IAsyncResult BeginUnlockSession(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto EndUnlockSession(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITimeEntryLoggingService/SaveLoggingSettings", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/SaveLoggingSettingsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault SaveLoggingSettings(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryLoggingService.Dto.LoggingSettingsDto settingsDto);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITimeEntryLoggingService/SaveLoggingSettings", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/SaveLoggingSettingsResponse")]
        System.IAsyncResult BeginSaveLoggingSettings(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryLoggingService.Dto.LoggingSettingsDto settingsDto, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndSaveLoggingSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITimeEntryLoggingService/CreateNewTimeEntry", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/CreateNewTimeEntryResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto CreateNewTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.DateTime date);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITimeEntryLoggingService/CreateNewTimeEntry", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/CreateNewTimeEntryResponse")]
        System.IAsyncResult BeginCreateNewTimeEntry(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.DateTime date, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto EndCreateNewTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITimeEntryLoggingService/GetLoggingContext", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/GetLoggingContextResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        TellaLin.Core.Services.TimeEntryLoggingService.Dto.LoggingContextDto GetLoggingContext(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITimeEntryLoggingService/GetLoggingContext", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/GetLoggingContextResponse")]
        System.IAsyncResult BeginGetLoggingContext(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.TimeEntryLoggingService.Dto.LoggingContextDto EndGetLoggingContext(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITimeEntryLoggingService/ValidateAndSaveActiveTimeEntry", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/ValidateAndSaveActiveTimeEntryResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto ValidateAndSaveActiveTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto activeTimeEntry);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITimeEntryLoggingService/ValidateAndSaveActiveTimeEntry", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/ValidateAndSaveActiveTimeEntryResponse")]
        System.IAsyncResult BeginValidateAndSaveActiveTimeEntry(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto activeTimeEntry, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto EndValidateAndSaveActiveTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITimeEntryLoggingService/ValidateAndSaveRestrictedActiveTimeEntry", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/ValidateAndSaveRestrictedActiveTimeEntryRespons" +
            "e")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto ValidateAndSaveRestrictedActiveTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryRestrictedSaveDto activeTimeEntry);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITimeEntryLoggingService/ValidateAndSaveRestrictedActiveTimeEntry", ReplyAction="http://tempuri.org/ITimeEntryLoggingService/ValidateAndSaveRestrictedActiveTimeEntryRespons" +
            "e")]
        System.IAsyncResult BeginValidateAndSaveRestrictedActiveTimeEntry(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryRestrictedSaveDto activeTimeEntry, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto EndValidateAndSaveRestrictedActiveTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
    }
}
