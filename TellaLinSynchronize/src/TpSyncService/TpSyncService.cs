namespace TellaLin.Synchronize.TpSyncService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ITpSyncServiceChannel : TellaLin.Synchronize.TpSyncService.ITpSyncService, System.ServiceModel.IClientChannel {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TpSyncServiceClient : System.ServiceModel.DuplexClientBase<ITpSyncService>, ITpSyncService {
        
        public TpSyncServiceClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public TpSyncServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public TpSyncServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public TpSyncServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public TpSyncServiceClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        public void ApplyProjects(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] projects, TellaLin.Core.Services.ProjectService.Dto.TaskDto[] commonTasks) {
            base.Channel.ApplyProjects(authentication, projects, commonTasks);
        }
        
        public void ApplyTimeEntries(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryService.Dto.TimeEntrySaveDto[] timeEntries, TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] projects, TellaLin.Core.Services.ProjectService.Dto.TaskDto[] commonTasks) {
            base.Channel.ApplyTimeEntries(authentication, timeEntries, projects, commonTasks);
        }
    }
}
