/*
 * Saves a new common task as manager and reads it back as viewer, through the active list and by
 * id. It then checks that viewer's save is refused and the task list is left untouched.
 */
using System.Linq;
using NUnit.Framework;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Wpf.Common.UI.CommonTaskService;

namespace TellaLin.Core.Services.NUnits
{
    [TestFixture]
    public class CommonTaskServiceTest
    {
        [Test]
        public void TestCommonTasks()
        {
            Services.Call<ICommonTaskService>(service =>
            {
                TpFault fault;
                TaskDto[] tasks = service.GetAllCommonTasks(out fault, TestDatabase.As("manager"));
                Assert.IsNull(fault);
                TaskDto meeting = new TaskDto { TaskName = "Meeting", IsNew = true };
                // The whole existing list plus the new task is sent, with IsNew marking the
                // addition. meeting.Id is used later, and that Id is the one the local TaskDto
                // already carries, because the call cannot change the client's object.
                Assert.IsNull(service.SaveCommonTasks(TestDatabase.As("manager"), tasks.Concat(new[] { meeting }).ToArray()));

                Assert.IsTrue(service.GetActiveCommonTasks(out fault, TestDatabase.As("viewer")).Any(t => t.TaskName == "Meeting"));
                Assert.AreEqual("Meeting", service.LoadCommonTask(out fault, TestDatabase.As("viewer"), meeting.Id).TaskName);

                // viewer lacks manage rights, so even an empty list is refused by fault type, and
                // the next read still finds Meeting active.
                fault = service.SaveCommonTasks(TestDatabase.As("viewer"), new TaskDto[0]);
                StringAssert.EndsWith("NotAllowedFunctionException", fault.FaultType, fault.Message);
                Assert.IsTrue(service.GetActiveCommonTasks(out fault, TestDatabase.As("viewer")).Any(t => t.TaskName == "Meeting"));
            });
        }
    }
}
