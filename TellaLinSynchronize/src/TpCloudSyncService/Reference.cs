#pragma warning disable 1591

namespace TellaLin.Synchronize.TpCloudSyncService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TpCloudSyncService.ITpSyncService")]
    public interface ITpSyncService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpSyncService/MarkAsProcessed", ReplyAction="http://tempuri.org/ITpSyncService/MarkAsProcessedResponse")]
        TpSyncFault MarkAsProcessed(string accessCode);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITpSyncService/MarkAsProcessed", ReplyAction="http://tempuri.org/ITpSyncService/MarkAsProcessedResponse")]
        System.IAsyncResult BeginMarkAsProcessed(string accessCode, System.AsyncCallback callback, object asyncState);
        
        TpSyncFault EndMarkAsProcessed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpSyncService/PushTimeEntries", ReplyAction="http://tempuri.org/ITpSyncService/PushTimeEntriesResponse")]
        SyncTicketDto PushTimeEntries(out TpSyncFault fault, string culture, string emailAdress, string sender, string client, System.Collections.Generic.List<TimeEntryDto> timeEntries, System.Collections.Generic.List<ProjectDto> referencedProjects, System.Collections.Generic.List<TaskDto> referencedCommonTasks);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITpSyncService/PushTimeEntries", ReplyAction="http://tempuri.org/ITpSyncService/PushTimeEntriesResponse")]
        System.IAsyncResult BeginPushTimeEntries(string culture, string emailAdress, string sender, string client, System.Collections.Generic.List<TimeEntryDto> timeEntries, System.Collections.Generic.List<ProjectDto> referencedProjects, System.Collections.Generic.List<TaskDto> referencedCommonTasks, System.AsyncCallback callback, object asyncState);
        
        SyncTicketDto EndPushTimeEntries(out TpSyncFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpSyncService/PullTimeEntries", ReplyAction="http://tempuri.org/ITpSyncService/PullTimeEntriesResponse")]
        TpSyncFault PullTimeEntries(out System.Collections.Generic.List<TimeEntryDto> timeEntries, out System.Collections.Generic.List<ProjectDto> referencedProjects, out System.Collections.Generic.List<TaskDto> referencedCommonTasks, string accessCode, string emailAdress);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITpSyncService/PullTimeEntries", ReplyAction="http://tempuri.org/ITpSyncService/PullTimeEntriesResponse")]
        System.IAsyncResult BeginPullTimeEntries(string accessCode, string emailAdress, System.AsyncCallback callback, object asyncState);
        
        TpSyncFault EndPullTimeEntries(out System.Collections.Generic.List<TimeEntryDto> timeEntries, out System.Collections.Generic.List<ProjectDto> referencedProjects, out System.Collections.Generic.List<TaskDto> referencedCommonTasks, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpSyncService/PushProjects", ReplyAction="http://tempuri.org/ITpSyncService/PushProjectsResponse")]
        SyncTicketDto PushProjects(out TpSyncFault fault, string culture, string emailAdress, string sender, string client, System.Collections.Generic.List<ProjectDto> projects, System.Collections.Generic.List<TaskDto> commonTasks);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITpSyncService/PushProjects", ReplyAction="http://tempuri.org/ITpSyncService/PushProjectsResponse")]
        System.IAsyncResult BeginPushProjects(string culture, string emailAdress, string sender, string client, System.Collections.Generic.List<ProjectDto> projects, System.Collections.Generic.List<TaskDto> commonTasks, System.AsyncCallback callback, object asyncState);
        
        SyncTicketDto EndPushProjects(out TpSyncFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITpSyncService/PullProjects", ReplyAction="http://tempuri.org/ITpSyncService/PullProjectsResponse")]
        TpSyncFault PullProjects(out System.Collections.Generic.List<ProjectDto> projects, out System.Collections.Generic.List<TaskDto> commonTasks, string accessCode, string emailAdress);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITpSyncService/PullProjects", ReplyAction="http://tempuri.org/ITpSyncService/PullProjectsResponse")]
        System.IAsyncResult BeginPullProjects(string accessCode, string emailAdress, System.AsyncCallback callback, object asyncState);
        
        TpSyncFault EndPullProjects(out System.Collections.Generic.List<ProjectDto> projects, out System.Collections.Generic.List<TaskDto> commonTasks, System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeEntryType", Namespace="http://schemas.datacontract.org/2004/07/TellaLin.Azure.Sync.Interfaces.TimeEn" +
        "tries")]
    public enum TimeEntryType {
        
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
    }
}

#pragma warning restore 1591
