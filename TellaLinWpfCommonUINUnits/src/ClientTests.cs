/*
 * Runs the view models' service calls through the generated WCF clients against the hosted
 * services, one test per client. Each test builds its client from Setup.Binding and the address
 * Setup gives for the service type, sends credentials made by As, and checks the TpFault out
 * parameter or return value together with the returned DTOs. The tests rely on
 * TestDatabase.ProjectId and the users "admin" and "editor" existing in the test database, and
 * each test closes its own client. Within LogTime the calls must stay in order, because each one
 * acts on the recording left by the one before.
 */
using System;
using System.Globalization;
using System.Linq;
using AraCrypt;
using NUnit.Framework;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Core.Services.TimeEntryLoggingService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TimeEntryLoggingState = TellaLin.Dao.Enums.TimeEntryLoggingState;
using TellaLin.UIDataModel.Settings;
using TellaLin.Wpf.Common.UI.AuthenticationService;
using TellaLin.Wpf.Common.UI.CommonTaskService;
using TellaLin.Wpf.Common.UI.LicensingService;
using TellaLin.Wpf.Common.UI.Mappings;
using TellaLin.Wpf.Common.UI.ProjectService;
using TellaLin.Wpf.Common.UI.TimeEntryLoggingService;
using TellaLin.Wpf.Common.UI.TimeEntryService;
using Services = TellaLin.Core.Services;

namespace TellaLin.Wpf.Common.UI.NUnits {
    /// <summary>
    /// The jobs of TellaLinWpfCommonUI's generated clients against the hosted Core.Services, one test a client. The view models call the
    /// Begin/End forms; under Mono's WCF those fail where the operation has an out parameter (the request is built with
    /// the synchronous method's parameter positions), so the tests call the synchronous forms of the same operations.
    /// </summary>
    [TestFixture]
    public class ClientTests {
        /// <summary>
        /// Every request authenticates with the "en" culture and the application key; when
        /// hashedPassword is left null the user is sent without a password.
        /// </summary>
        private static TpAuthentication As(string user, string hashedPassword = null) {
            return new TpAuthentication(CultureInfo.GetCultureInfo("en"), TpProducts.ApplicationKey, user, hashedPassword);
        }

        /// <summary>EnterPasswordViewModel's OkCommand: the protected user's password gives him his permissions.</summary>
        [Test]
        public void ValidateAuthentication() {
            var client = new TpAuthenticationServiceClient(Setup.Binding, Setup.Address(typeof(Services.AuthenticationService.TpAuthenticationService)));
            TpFault fault;
            // Only the fault matters here. The call is made without a password, so the fault must
            // be a TpAuthenticationFault whose Failure is PasswordRequired.
            client.ValidateAuthentication(out fault, As("editor"));
            Assert.AreEqual(AuthenticationFailure.PasswordRequired, ((TpAuthenticationFault)fault).Failure);

            // The same user, now sent with the MD5 hash of his password, gets no fault and a
            // permission list that grants managing time entries but not projects.
            string[] permissions = client.ValidateAuthentication(out fault, As("editor", Md5Crypt.ComputeHash("password")));
            // The client is closed before the asserts, so a failing assert cannot leave the
            // channel open.
            client.Close();
            Assert.IsNull(fault);
            CollectionAssert.Contains(permissions, "timeEntries@manage");
            CollectionAssert.DoesNotContain(permissions, "projects@manage");
        }

        /// <summary>Start, save (EditActiveTimeEntryViewModel), break and end a recording, read the context, start again and cancel.</summary>
        [Test]
        public void LogTime() {
            var client = new TimeEntryLoggingServiceClient(Setup.Binding, Setup.Address(typeof(Services.TimeEntryLoggingService.TimeEntryLoggingService)));
            TpAuthentication admin = As("admin");
            TpFault fault;
            TimeEntryDto[] today;
            // Starts a recording for the test project with the description "Invoices"; the
            // Guid.Empty argument is passed as it stands.
            ActiveTimeEntryDto active = client.StartWorkTimeLogging(out fault, out today, admin, TestDatabase.ProjectId, Guid.Empty, "Invoices");
            Assert.IsNull(fault);
            Assert.AreEqual(TimeEntryLoggingState.WorkTimeLogging, active.LoggingState);

            active.Description = "Invoices and letters";
            // Example: at 10:15 the start is 09:15, but at 00:30 Now minus one hour falls on
            // yesterday, so Today's ticks win and the start is 00:00. Either way the entry starts
            // today and shows up in today's entries returned by EndLogging.
            DateTime start = new DateTime(Math.Max(DateTime.Now.AddHours(-1).Ticks, DateTime.Today.Ticks)); // today's entries are those begun today
            active.LogonTime = start;
            // The server's returned copy replaces the local one, so later checks see what was
            // actually saved.
            active = client.ValidateAndSaveActiveTimeEntry(out fault, admin, active);
            Assert.IsNull(fault);
            Assert.AreEqual(TimeEntryLoggingState.BreakTimeLogging, client.StartBreakTimeLogging(out fault, admin).LoggingState);

            LoggingContextDto context = client.GetLoggingContext(out fault, admin);
            Assert.AreEqual("Invoices and letters", context.ActiveTimeEntry.Description);
            Assert.IsTrue(context.ActiveProjects.Any(p => p.Id == TestDatabase.ProjectId));

            TimeSpan? committed;
            // EndLogging closes the recording and returns today's entries; the entry just ended is
            // expected to be the last of them.
            client.EndLogging(out fault, out committed, out today, admin);
            Assert.IsNull(fault);
            Assert.AreEqual("Invoices and letters", today.Last().Description);
            // A one-minute tolerance absorbs the server rounding LogonTime to the minute.
            Assert.That(today.Last().LogonTime, Is.EqualTo(start).Within(1).Minutes); // rounded to the minute

            client.StartWorkTimeLogging(out fault, out today, admin, TestDatabase.ProjectId, Guid.Empty, "Mistake");
            // A null fault from CancelLogging means the "Mistake" recording was discarded.
            Assert.IsNull(client.CancelLogging(admin));
            ActiveTimeEntryDto none = client.GetActiveTimeEntry(out fault, admin);
            client.Close();
            // With no recording left, either a null DTO or the NoActiveEntry state is accepted.
            Assert.IsTrue(none == null || none.LoggingState == TimeEntryLoggingState.NoActiveEntry);
        }

        /// <summary>
        /// EditTimeEntryViewModel's SaveCommand: a past entry is saved, and changed as one without the right to manage
        /// entries would; one that ends before it starts is refused.
        /// </summary>
        [Test]
        public void SavePastTimeEntry() {
            var client = new TimeEntryServiceClient(Setup.Binding, Setup.Address(typeof(Services.TimeEntryService.TimeEntryService)));
            // Yesterday at 08:00; the entry below runs four hours, until 12:00.
            DateTime start = DateTime.Today.AddDays(-1).AddHours(8);
            // the view model sends the TimeEntryDto it edits
            var entry = new TimeEntryDto { Id = Guid.NewGuid(), IsNew = true, ProjectId = TestDatabase.ProjectId, LogonTime = start, LogoffTime = start.AddHours(4), Description = "Past" };
            TpFault fault;
            TimeEntrySaveResult result = client.ValidateAndSaveTimeEntry(out fault, As("admin"), entry);
            Assert.IsNull(fault);
            Assert.AreEqual(TimeEntrySaveResult.Ok, result);
            // without the right to manage time entries it saves through TimeEntryDtoMapping
            entry.Description = "Past, renamed";
            // ToRestrictedTimeEntryDto keeps the same Id, so this save changes the entry created
            // above rather than adding a new one.
            Assert.AreEqual(TimeEntrySaveResult.Ok, client.ValidateAndSaveRestrictedTimeEntry(out fault, As("admin"), entry.ToRestrictedTimeEntryDto()));

            // LogoffTime is one hour before LogonTime, so the service must answer NotSaved with a
            // fault whose type ends in StartIsLaterThanEndException.
            var wrong = new TimeEntrySaveDto { Id = Guid.NewGuid(), IsNew = true, ProjectId = TestDatabase.ProjectId, LogonTime = start, LogoffTime = start.AddHours(-1) };
            result = client.ValidateAndSaveTimeEntry(out fault, As("admin"), wrong);
            client.Close();
            Assert.AreEqual(TimeEntrySaveResult.NotSaved, result);
            StringAssert.EndsWith("StartIsLaterThanEndException", fault.FaultType);
        }

        /// <summary>
        /// Creates a project, names and saves it, finds it by name, and deletes it; after the
        /// delete, LoadProject must return null.
        /// </summary>
        [Test]
        public void ManageProject() {
            var client = new ProjectServiceClient(Setup.Binding, Setup.Address(typeof(Services.ProjectService.ProjectService)));
            TpAuthentication admin = As("admin");
            TpFault fault;
            ProjectDto project = client.CreateProject(out fault, admin);
            Assert.IsNull(fault);
            project.ProjectName = "Harbour";
            project = client.SaveProject(out fault, admin, project);
            Assert.IsNull(fault);

            ProjectDto[] found = client.SearchProjects(out fault, admin, new ProjectSearchDto { ProjectName = "Harbour" });
            // Single needs exactly one match, so only one project named "Harbour" may exist in the
            // database.
            Assert.AreEqual(project.Id, found.Single().Id);
            Assert.IsNull(client.DeleteProject(admin, project.Id));
            Assert.IsNull(client.LoadProject(out fault, admin, project.Id));
            client.Close();
        }

        /// <summary>
        /// Reads all common tasks, saves them again together with a new one, and then expects the
        /// new task among the active tasks and loadable by its Id.
        /// </summary>
        [Test]
        public void SaveCommonTasks() {
            var client = new CommonTaskServiceClient(Setup.Binding, Setup.Address(typeof(Services.TaskService.CommonTaskService)));
            TpAuthentication admin = As("admin");
            TpFault fault;
            TaskDto[] tasks = client.GetAllCommonTasks(out fault, admin);
            Assert.IsNull(fault);
            var task = new TaskDto { Id = Guid.NewGuid(), IsNew = true, TaskName = "Meetings" };
            // The whole existing list is sent back with the new task appended; a null fault means
            // the save succeeded.
            Assert.IsNull(client.SaveCommonTasks(admin, tasks.Concat(new[] { task }).ToArray()));

            CollectionAssert.Contains(client.GetActiveCommonTasks(out fault, admin).Select(t => t.TaskName).ToList(), "Meetings");
            Assert.AreEqual("Meetings", client.LoadCommonTask(out fault, admin, task.Id).TaskName);
            client.Close();
        }

        /// <summary>No key verifies here (none is made): the licence is refused with its fault.</summary>
        [Test]
        public void AddLicenseIsRefused() {
            var client = new LicensingServiceClient(Setup.Binding, Setup.Address(typeof(Services.LicensingService.LicensingService)));
            TpFault fault;
            // No key verifies in this setup, so AddLicense returns null and reports the refusal
            // through the fault.
            Assert.IsNull(client.AddLicense(out fault, As("admin"), "Tester", "AAAA-BBBB-CCCC-DDDD"));
            client.Close();
            Assert.IsNotNull(fault);
        }
    }
}
