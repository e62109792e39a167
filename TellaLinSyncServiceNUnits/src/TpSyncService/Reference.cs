namespace TellaLin.SyncService.NUnits.TpSyncService {
    using System.Runtime.Serialization;
    using System;
    
    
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
}

namespace TellaLin.SyncService.NUnits.TpAuthenticationService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TpAuthenticationService.ITpAuthenticationService")]
    public interface ITpAuthenticationService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpAuthenticationService/EvaluateAllowedFunctions", ReplyAction="http://tempuri.org/ITpAuthenticationService/EvaluateAllowedFunctionsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.SyncService.Core.TpAuthenticationFault))]
        string[] EvaluateAllowedFunctions(out TellaLin.SyncService.Core.TpFault fault, TellaLin.SyncService.Core.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpAuthenticationService/IsAccountPasswordProtected", ReplyAction="http://tempuri.org/ITpAuthenticationService/IsAccountPasswordProtectedResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.SyncService.Core.TpAuthenticationFault))]
        bool IsAccountPasswordProtected(out TellaLin.SyncService.Core.TpFault fault, TellaLin.SyncService.Core.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpAuthenticationService/ValidateAuthentication", ReplyAction="http://tempuri.org/ITpAuthenticationService/ValidateAuthenticationResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.SyncService.Core.TpAuthenticationFault))]
        bool ValidateAuthentication(out TellaLin.SyncService.Core.TpFault fault, TellaLin.SyncService.Core.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpAuthenticationService/GetUseableUserProfiles", ReplyAction="http://tempuri.org/ITpAuthenticationService/GetUseableUserProfilesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.SyncService.Core.TpAuthenticationFault))]
        TellaLin.SyncService.Dto.UserProfileDto[] GetUseableUserProfiles(out TellaLin.SyncService.Core.TpFault fault, TellaLin.SyncService.Core.TpAuthentication authentication);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class TpAuthenticationServiceClient : System.ServiceModel.ClientBase<TellaLin.SyncService.NUnits.TpAuthenticationService.ITpAuthenticationService>, TellaLin.SyncService.NUnits.TpAuthenticationService.ITpAuthenticationService {
        
        public TpAuthenticationServiceClient() {
        }
        
        public TpAuthenticationServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TpAuthenticationServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TpAuthenticationServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TpAuthenticationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string[] EvaluateAllowedFunctions(out TellaLin.SyncService.Core.TpFault fault, TellaLin.SyncService.Core.TpAuthentication authentication) {
            return base.Channel.EvaluateAllowedFunctions(out fault, authentication);
        }
        
        public bool IsAccountPasswordProtected(out TellaLin.SyncService.Core.TpFault fault, TellaLin.SyncService.Core.TpAuthentication authentication) {
            return base.Channel.IsAccountPasswordProtected(out fault, authentication);
        }
        
        public bool ValidateAuthentication(out TellaLin.SyncService.Core.TpFault fault, TellaLin.SyncService.Core.TpAuthentication authentication) {
            return base.Channel.ValidateAuthentication(out fault, authentication);
        }
        
        public TellaLin.SyncService.Dto.UserProfileDto[] GetUseableUserProfiles(out TellaLin.SyncService.Core.TpFault fault, TellaLin.SyncService.Core.TpAuthentication authentication) {
            return base.Channel.GetUseableUserProfiles(out fault, authentication);
        }
    }
}

namespace TellaLin.SyncService.NUnits.TpSyncService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TpSyncService.ITpSyncService", CallbackContract=typeof(TellaLin.SyncService.NUnits.TpSyncService.ITpSyncServiceCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ITpSyncService {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ITpSyncService/ApplyProjects")]
        void ApplyProjects(TellaLin.SyncService.Core.TpAuthentication authentication, TellaLin.SyncService.Dto.ProjectDto[] projects, TellaLin.SyncService.Dto.TaskDto[] commonTasks);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ITpSyncService/ApplyTimeEntries")]
        void ApplyTimeEntries(TellaLin.SyncService.Core.TpAuthentication authentication, TellaLin.SyncService.Dto.TimeEntryDto[] timeEntries, TellaLin.SyncService.Dto.ProjectDto[] projects, TellaLin.SyncService.Dto.TaskDto[] commonTasks);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ITpSyncServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ITpSyncService/SyncFailed")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.SyncService.Core.TpAuthenticationFault))]
        void SyncFailed(TellaLin.SyncService.Core.TpFault fault);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ITpSyncService/SyncSucceeded")]
        void SyncSucceeded();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ITpSyncService/SyncProgress")]
        void SyncProgress(int percent);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class TpSyncServiceClient : System.ServiceModel.DuplexClientBase<TellaLin.SyncService.NUnits.TpSyncService.ITpSyncService>, TellaLin.SyncService.NUnits.TpSyncService.ITpSyncService {
        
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
        
        public void ApplyProjects(TellaLin.SyncService.Core.TpAuthentication authentication, TellaLin.SyncService.Dto.ProjectDto[] projects, TellaLin.SyncService.Dto.TaskDto[] commonTasks) {
            base.Channel.ApplyProjects(authentication, projects, commonTasks);
        }
        
        public void ApplyTimeEntries(TellaLin.SyncService.Core.TpAuthentication authentication, TellaLin.SyncService.Dto.TimeEntryDto[] timeEntries, TellaLin.SyncService.Dto.ProjectDto[] projects, TellaLin.SyncService.Dto.TaskDto[] commonTasks) {
            base.Channel.ApplyTimeEntries(authentication, timeEntries, projects, commonTasks);
        }
    }
}
