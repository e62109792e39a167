/*
 * Declares the common task contract; each operation answers with a TpFault, returned by
 * SaveCommonTasks and given as an out parameter by the three reads.
 */
using System;
using System.ServiceModel;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.ProjectService.Dto;

namespace TellaLin.Core.Services.TaskService
{
    [ServiceContract]
    public interface ICommonTaskService
    {
        /// <summary>
        /// MessageParameter names the returned value fault in the message.
        /// </summary>
        [OperationContract]
        [return: MessageParameter(Name = "fault")]
        TpFault SaveCommonTasks(TpAuthentication authentication, TaskDto[] tasks);

        [OperationContract]
        TaskDto[] GetActiveCommonTasks(out TpFault fault, TpAuthentication authentication);

        [OperationContract]
        TaskDto[] GetAllCommonTasks(out TpFault fault, TpAuthentication authentication);

        [OperationContract]
        TaskDto LoadCommonTask(out TpFault fault, TpAuthentication authentication, Guid taskId);
    }
}
