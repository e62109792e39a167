#pragma warning disable 1591

namespace TellaLin.Synchronize.TpSyncService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TpSyncService.ITpSyncService", CallbackContract=typeof(ITpSyncServiceCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ITpSyncService {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ITpSyncService/ApplyProjects")]
        void ApplyProjects(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] projects, TellaLin.Core.Services.ProjectService.Dto.TaskDto[] commonTasks);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ITpSyncService/ApplyTimeEntries")]
        void ApplyTimeEntries(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryService.Dto.TimeEntrySaveDto[] timeEntries, TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] projects, TellaLin.Core.Services.ProjectService.Dto.TaskDto[] commonTasks);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ITpSyncServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ITpSyncService/SyncFailed")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        void SyncFailed(TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ITpSyncService/SyncSucceeded")]
        void SyncSucceeded();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ITpSyncService/SyncProgress")]
        void SyncProgress(int percent);
    }
}

#pragma warning restore 1591
