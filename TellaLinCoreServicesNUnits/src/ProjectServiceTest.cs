/*
 * Drives a project through create, save, load, search, done and delete as manager, reading it as
 * viewer in between. A second test checks that a save without a name, or a save by a user with
 * only Edit rights, is refused. Each test makes its calls on one channel, and the same ProjectDto
 * is reused between calls.
 */
using System.Linq;
using NUnit.Framework;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Wpf.Common.UI.ProjectService;

namespace TellaLin.Core.Services.NUnits
{
    [TestFixture]
    public class ProjectServiceTest
    {
        [Test]
        public void TestProjectLifeCycle()
        {
            Services.Call<IProjectService>(service =>
            {
                TpFault fault;
                TpAuthentication manager = TestDatabase.As("manager");
                ProjectDto project = service.CreateProject(out fault, manager);
                Assert.IsNull(fault);
                project.ProjectName = "Lighthouse";
                project.TaskList.Add(new TaskDto { TaskName = "Lamp", IsNew = true });
                // The copy the server returns after saving supplies the Id used for every later
                // call.
                ProjectDto saved = service.SaveProject(out fault, manager, project);
                // The fault message is passed so that a failed save shows the server's reason.
                Assert.IsNull(fault, fault == null ? null : fault.Message);

                ProjectDto loaded = service.LoadProject(out fault, TestDatabase.As("viewer"), saved.Id);
                // Single() also asserts that the project holds exactly one task after the round
                // trip.
                Assert.AreEqual("Lamp", loaded.TaskList.Single().TaskName);
                // Single() fails if the name matches no project or more than one.
                Assert.AreEqual(saved.Id, service.SearchProjects(out fault, manager, new ProjectSearchDto { ProjectName = "Lighthouse" }).Single().Id);
                Assert.IsTrue(service.ActiveProjectsAvailable(out fault, manager));

                Assert.IsNull(service.MarkProjectsAsDone(manager, new[] { saved.Id }));
                // After MarkProjectsAsDone the project drops out of the active search, though it
                // still exists until DeleteProject.
                Assert.IsFalse(service.SearchActiveProjects(out fault, manager, new ProjectSearchDto()).Any(p => p.Id == saved.Id));
                Assert.IsNull(service.DeleteProject(manager, saved.Id));
                // An empty search by the same name confirms the delete.
                Assert.IsEmpty(service.SearchProjects(out fault, manager, new ProjectSearchDto { ProjectName = "Lighthouse" }));
            });
        }

        [Test]
        public void TestSaveIsRefused()
        {
            Services.Call<IProjectService>(service =>
            {
                TpFault fault;
                ProjectDto project = service.CreateProject(out fault, TestDatabase.As("manager"));
                // The fresh project has no name yet, so the save returns null with
                // ProjectNameIsRequiredException.
                Assert.IsNull(service.SaveProject(out fault, TestDatabase.As("manager"), project));
                StringAssert.EndsWith("ProjectNameIsRequiredException", fault.FaultType, fault.Message);

                project.ProjectName = "Not mine";
                // testuser has Edit rights only in the test database, so even a named project is
                // refused with NotAllowedFunctionException.
                Assert.IsNull(service.SaveProject(out fault, TestDatabase.As("testuser"), project));
                StringAssert.EndsWith("NotAllowedFunctionException", fault.FaultType, fault.Message);
            });
        }
    }
}
