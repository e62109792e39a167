#pragma warning disable 1591

namespace TellaLin.Synchronize.TpSyncInfoService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TpSyncInfoService.ITpSyncInfoService")]
    public interface ITpSyncInfoService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpSyncInfoService/GetUseableSyncUserProfiles", ReplyAction="http://tempuri.org/ITpSyncInfoService/GetUseableSyncUserProfilesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        TellaLin.Core.Services.SyncService.Dto.SyncUserProfileDto[] GetUseableSyncUserProfiles(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITpSyncInfoService/GetUseableSyncUserProfiles", ReplyAction="http://tempuri.org/ITpSyncInfoService/GetUseableSyncUserProfilesResponse")]
        System.IAsyncResult BeginGetUseableSyncUserProfiles(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.SyncService.Dto.SyncUserProfileDto[] EndGetUseableSyncUserProfiles(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpSyncInfoService/SearchTimeEntriesForSynchronisation", ReplyAction="http://tempuri.org/ITpSyncInfoService/SearchTimeEntriesForSynchronisationResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault SearchTimeEntriesForSynchronisation(out TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[] timeEntries, out TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] projects, out TellaLin.Core.Services.ProjectService.Dto.TaskDto[] commonTasks, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.DateTime lastSyncTime);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITpSyncInfoService/SearchTimeEntriesForSynchronisation", ReplyAction="http://tempuri.org/ITpSyncInfoService/SearchTimeEntriesForSynchronisationResponse")]
        System.IAsyncResult BeginSearchTimeEntriesForSynchronisation(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.DateTime lastSyncTime, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndSearchTimeEntriesForSynchronisation(out TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[] timeEntries, out TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] projects, out TellaLin.Core.Services.ProjectService.Dto.TaskDto[] commonTasks, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpSyncInfoService/SearchProjectsForSynchronisation", ReplyAction="http://tempuri.org/ITpSyncInfoService/SearchProjectsForSynchronisationResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] SearchProjectsForSynchronisation(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITpSyncInfoService/SearchProjectsForSynchronisation", ReplyAction="http://tempuri.org/ITpSyncInfoService/SearchProjectsForSynchronisationResponse")]
        System.IAsyncResult BeginSearchProjectsForSynchronisation(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] EndSearchProjectsForSynchronisation(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpSyncInfoService/UpdateLastSyncDate", ReplyAction="http://tempuri.org/ITpSyncInfoService/UpdateLastSyncDateResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault UpdateLastSyncDate(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITpSyncInfoService/UpdateLastSyncDate", ReplyAction="http://tempuri.org/ITpSyncInfoService/UpdateLastSyncDateResponse")]
        System.IAsyncResult BeginUpdateLastSyncDate(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndUpdateLastSyncDate(System.IAsyncResult result);
    }
}

#pragma warning restore 1591
