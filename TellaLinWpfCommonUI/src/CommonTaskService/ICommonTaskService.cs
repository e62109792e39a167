namespace TellaLin.Wpf.Common.UI.CommonTaskService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CommonTaskService.ICommonTaskService")]
    public interface ICommonTaskService {

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICommonTaskService/SaveCommonTasks", ReplyAction="http://tempuri.org/ICommonTaskService/SaveCommonTasksResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault SaveCommonTasks(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.TaskDto[] tasks);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonTaskService/SaveCommonTasks", ReplyAction="http://tempuri.org/ICommonTaskService/SaveCommonTasksResponse")]
        System.IAsyncResult BeginSaveCommonTasks(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.TaskDto[] tasks, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndSaveCommonTasks(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICommonTaskService/GetActiveCommonTasks", ReplyAction="http://tempuri.org/ICommonTaskService/GetActiveCommonTasksResponse")]
        TellaLin.Core.Services.ProjectService.Dto.TaskDto[] GetActiveCommonTasks(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonTaskService/GetActiveCommonTasks", ReplyAction="http://tempuri.org/ICommonTaskService/GetActiveCommonTasksResponse")]
        System.IAsyncResult BeginGetActiveCommonTasks(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.ProjectService.Dto.TaskDto[] EndGetActiveCommonTasks(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICommonTaskService/GetAllCommonTasks", ReplyAction="http://tempuri.org/ICommonTaskService/GetAllCommonTasksResponse")]
        TellaLin.Core.Services.ProjectService.Dto.TaskDto[] GetAllCommonTasks(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonTaskService/GetAllCommonTasks", ReplyAction="http://tempuri.org/ICommonTaskService/GetAllCommonTasksResponse")]
        System.IAsyncResult BeginGetAllCommonTasks(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.ProjectService.Dto.TaskDto[] EndGetAllCommonTasks(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICommonTaskService/LoadCommonTask", ReplyAction="http://tempuri.org/ICommonTaskService/LoadCommonTaskResponse")]
        TellaLin.Core.Services.ProjectService.Dto.TaskDto LoadCommonTask(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid taskId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonTaskService/LoadCommonTask", ReplyAction="http://tempuri.org/ICommonTaskService/LoadCommonTaskResponse")]
        System.IAsyncResult BeginLoadCommonTask(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid taskId, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.ProjectService.Dto.TaskDto EndLoadCommonTask(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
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
