/*
 * WCF client contract for common tasks: each operation is offered as a blocking call and as a
 * Begin/End pair sharing the same SOAP action. Faults come back as TpFault values, either as the
 * return value or through an out parameter, so callers must inspect them instead of relying on
 * exceptions. The asynchronous pairs need the IAsyncResult returned by a Begin call to be handed
 * to its matching End call, which yields the result and fault.
 */
namespace TellaLin.Synchronize.CommonTaskService
{
  using System;
  using System.CodeDom.Compiler;
  using System.ServiceModel;

  using TellaLin.Core.Services.AuthenticationService.Dto;
  using TellaLin.Core.Services.ProjectService.Dto;

  /// <summary>
  /// ConfigurationName is the name WCF uses to find this contract's endpoint in the client
  /// configuration.
  /// </summary>
  [ServiceContract(ConfigurationName = "CommonTaskService.ICommonTaskService"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
  public interface ICommonTaskService
  {
    /// <summary>
    /// The known types allow the authentication and license fault subtypes to be deserialized where
    /// a TpFault is declared; the reply element is named fault.
    /// </summary>
    [OperationContract(Action = "http://tempuri.org/ICommonTaskService/SaveCommonTasks", ReplyAction = "http://tempuri.org/ICommonTaskService/SaveCommonTasksResponse"), ServiceKnownType(typeof(TpAuthenticationFault)), ServiceKnownType(typeof(TpLicenseFault))]
    [return: MessageParameter(Name = "fault")]
    TpFault SaveCommonTasks(TpAuthentication authentication, TaskDto[] tasks);

    /// <summary>
    /// Begin/End split of SaveCommonTasks; the fault is read from EndSaveCommonTasks.
    /// </summary>
    [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/ICommonTaskService/SaveCommonTasks", ReplyAction = "http://tempuri.org/ICommonTaskService/SaveCommonTasksResponse")]
    IAsyncResult BeginSaveCommonTasks(TpAuthentication authentication, TaskDto[] tasks, AsyncCallback callback, object asyncState);

    [return: MessageParameter(Name = "fault")]
    TpFault EndSaveCommonTasks(IAsyncResult result);

    /// <summary>
    /// On success fault is expected to stay null and the task array holds the result.
    /// </summary>
    [OperationContract(Action = "http://tempuri.org/ICommonTaskService/GetActiveCommonTasks", ReplyAction = "http://tempuri.org/ICommonTaskService/GetActiveCommonTasksResponse"), ServiceKnownType(typeof(TpLicenseFault)), ServiceKnownType(typeof(TpAuthenticationFault))]
    TaskDto[] GetActiveCommonTasks(out TpFault fault, TpAuthentication authentication);

    [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/ICommonTaskService/GetActiveCommonTasks", ReplyAction = "http://tempuri.org/ICommonTaskService/GetActiveCommonTasksResponse")]
    IAsyncResult BeginGetActiveCommonTasks(TpAuthentication authentication, AsyncCallback callback, object asyncState);

    /// <summary>
    /// Fault and tasks are only available here, after the operation started by
    /// BeginGetActiveCommonTasks has completed.
    /// </summary>
    TaskDto[] EndGetActiveCommonTasks(out TpFault fault, IAsyncResult result);

    [OperationContract(Action = "http://tempuri.org/ICommonTaskService/GetAllCommonTasks", ReplyAction = "http://tempuri.org/ICommonTaskService/GetAllCommonTasksResponse"), ServiceKnownType(typeof(TpLicenseFault)), ServiceKnownType(typeof(TpAuthenticationFault))]
    TaskDto[] GetAllCommonTasks(out TpFault fault, TpAuthentication authentication);

    [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/ICommonTaskService/GetAllCommonTasks", ReplyAction = "http://tempuri.org/ICommonTaskService/GetAllCommonTasksResponse")]
    IAsyncResult BeginGetAllCommonTasks(TpAuthentication authentication, AsyncCallback callback, object asyncState);

    TaskDto[] EndGetAllCommonTasks(out TpFault fault, IAsyncResult result);

    /// <summary>
    /// Loads one task by its id; a failure is reported through fault.
    /// </summary>
    [OperationContract(Action = "http://tempuri.org/ICommonTaskService/LoadCommonTask", ReplyAction = "http://tempuri.org/ICommonTaskService/LoadCommonTaskResponse"), ServiceKnownType(typeof(TpLicenseFault)), ServiceKnownType(typeof(TpAuthenticationFault))]
    TaskDto LoadCommonTask(out TpFault fault, TpAuthentication authentication, Guid taskId);

    [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/ICommonTaskService/LoadCommonTask", ReplyAction = "http://tempuri.org/ICommonTaskService/LoadCommonTaskResponse")]
    IAsyncResult BeginLoadCommonTask(TpAuthentication authentication, Guid taskId, AsyncCallback callback, object asyncState);

    TaskDto EndLoadCommonTask(out TpFault fault, IAsyncResult result);
  }
}
