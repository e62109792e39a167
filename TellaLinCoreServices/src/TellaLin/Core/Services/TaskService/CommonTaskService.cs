/*
 * Serves the common tasks by running each business call through Call with one permission:
 * COMMON_TASKS_MANAGE to save, COMMON_TASKS_ACCESS to read. The reads capture their result from
 * inside the delegate into a local. When authentication or the call fails, the fault is set and
 * the result stays null.
 */
using System;
using System.Linq;
using TellaLin.Business;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Dao.Projects;

namespace TellaLin.Core.Services.TaskService
{
    /// <summary>The common tasks, bound to no project: everybody may see them, those with the right manage them.</summary>
    public class CommonTaskService : TpServiceBase, ICommonTaskService
    {
        public TpFault SaveCommonTasks(TpAuthentication authentication, TaskDto[] tasks)
        {
            // A null tasks array makes Select throw inside the delegate, so it comes back as a
            // TpFault.
            return Call(authentication, COMMON_TASKS_MANAGE, () =>
                Factory.ProjectService.SaveCommonTasks(Connection, tasks.Select(t => (ITask)t.ToTaskStub()).ToList()));
        }

        public TaskDto[] GetActiveCommonTasks(out TpFault fault, TpAuthentication authentication)
        {
            TaskDto[] result = null;
            fault = Call(authentication, COMMON_TASKS_ACCESS, () => result = Factory.ProjectService.GetCommonTasks(Connection).ToDtos<ITask, TaskDto>());
            return result;
        }

        public TaskDto[] GetAllCommonTasks(out TpFault fault, TpAuthentication authentication)
        {
            TaskDto[] result = null;
            fault = Call(authentication, COMMON_TASKS_ACCESS, () => result = Factory.ProjectService.GetAllCommonTasks(Connection).ToDtos<ITask, TaskDto>());
            return result;
        }

        public TaskDto LoadCommonTask(out TpFault fault, TpAuthentication authentication, Guid taskId)
        {
            TaskDto result = null;
            fault = Call(authentication, COMMON_TASKS_ACCESS, () =>
            {
                ITask task = Factory.ProjectService.LoadTask(Connection, taskId);
                // An unknown id gives a null task, which comes back as a null result with a null
                // fault rather than as an error.
                result = task == null ? null : task.ToTaskDto();
            });
            return result;
        }
    }
}
