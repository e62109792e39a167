/*
 * Exercises the Watcher's service calls against the services and test database that Setup
 * prepares, along with the display settings, the reminder thread and the kernel's timers. Each
 * service call goes through a NorneRexServiceLocator helper that hands a client to a lambda. The
 * lambda writes results into captured locals, and the assertions read them once the call returns.
 * All tests share one static Authentication object, so a test that changes it restores it in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using AraCrypt;
using NUnit.Framework;
using TellaLin.Business.Client;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Core.Services.TimeEntryLoggingService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Dao.Enums;
using TellaLin.UIDataModel.Settings;
using TellaLin.Watcher.Core;
using TellaLin.Watcher.Threads;

namespace TellaLin.Watcher.NUnits
{
    /// <summary>
    /// The Watcher's jobs that run without WPF: the service calls its view models make through NorneRexServiceLocator
    /// (as the synchronous forms: under Mono's WCF the Begin/End forms of operations with out parameters fail), the
    /// display settings, the reminder thread and the kernel's timer settings.
    /// </summary>
    [TestFixture]
    public class WatcherTests
    {
        /// <summary>
        /// The same object is changed in place by tests, so any change that is not undone carries
        /// over into the tests that run after it.
        /// </summary>
        private static TpAuthentication Authentication
        {
            get { return NorneRexServiceLocator.Authentication; }
        }

        /// <summary>
        /// MainWindowViewModel signs the Windows user on; App's /principal=editor needs editor's password, which
        /// EnterPasswordViewModel then sends.
        /// </summary>
        [Test]
        public void SignOnAndPrincipal()
        {
            string user = Authentication.TpUser;
            try
            {
                string[] permissions = null;
                TpFault fault = null;
                // The default user was added with Admin rights and no password hash, and passes
                // here while holding the manage-projects permission.
                NorneRexServiceLocator.TpAuthenticationService(service => permissions = service.ValidateAuthentication(out fault, Authentication));
                Assert.IsNull(fault);
                CollectionAssert.Contains(permissions, "projects@manage");

                // editor has a stored password hash, so validating without one is expected to
                // yield a PasswordRequired fault instead of permissions.
                Authentication.TpUser = "editor";
                NorneRexServiceLocator.TpAuthenticationService(service => service.ValidateAuthentication(out fault, Authentication));
                // The cast assumes the fault is a TpAuthenticationFault; a null fault here would
                // make reading Failure throw.
                Assert.AreEqual(AuthenticationFailure.PasswordRequired, ((TpAuthenticationFault)fault).Failure);

                // This is the same MD5 hash that TestDatabase stored for editor, so this call
                // passes; editor has only Edit rights and so lacks the manage permission.
                Authentication.TpHashedPwd = Md5Crypt.ComputeHash("password");
                NorneRexServiceLocator.TpAuthenticationService(service => permissions = service.ValidateAuthentication(out fault, Authentication));
                Assert.IsNull(fault);
                CollectionAssert.DoesNotContain(permissions, "projects@manage");
            }
            finally
            {
                // Restoring both fields leaves later tests running as the default user with no
                // password hash.
                Authentication.TpUser = user;
                Authentication.TpHashedPwd = null;
            }
        }

        /// <summary>
        /// StopWatchViewModel: the context, start, the active entry edited (an hour earlier), break, stop, a new entry for
        /// today, and deleting today's entry.
        /// </summary>
        [Test]
        public void StopWatchCommands()
        {
            TpFault fault = null;
            LoggingContextDto context = null;
            ActiveTimeEntryDto active = null;
            TimeEntryDto[] today = null;
            TimeSpan? committed = null;
            TimeEntryDto created = null;
            // Each call in a block overwrites fault, so only the fault left by the last call
            // before an assertion is checked.
            NorneRexServiceLocator.TpLoggingService(service =>
            {
                context = service.GetLoggingContext(out fault, Authentication);
                // Starts work logging on the pre-filled project with no task (Guid.Empty) and an
                // empty description.
                active = service.StartWorkTimeLogging(out fault, out today, Authentication, TestDatabase.ProjectId, Guid.Empty, string.Empty);
            });
            Assert.IsNotNull(context.Settings);
            Assert.AreEqual(TimeEntryLoggingState.WorkTimeLogging, active.LoggingState);

            NorneRexServiceLocator.TpLoggingService(service =>
            {
                // Moves the start one hour back but never before midnight: at 09:30 it becomes
                // 08:30, and at 00:20 it becomes 00:00, so the entry still counts as begun today.
                active.LogonTime = new DateTime(Math.Max(DateTime.Now.AddHours(-1).Ticks, DateTime.Today.Ticks)); // today's entries are those begun today
                active = service.ValidateAndSaveActiveTimeEntry(out fault, Authentication, active);
                active = service.StartBreakTimeLogging(out fault, Authentication);
            });
            Assert.AreEqual(TimeEntryLoggingState.BreakTimeLogging, active.LoggingState);

            NorneRexServiceLocator.TpLoggingService(service =>
            {
                // EndLogging returns today's entries, and the test expects exactly one: the entry
                // just ended.
                active = service.EndLogging(out fault, out committed, out today, Authentication);
                // Only the date of this new entry is checked; after today[0] is deleted, the test
                // expects today's entries to be empty.
                created = service.CreateNewTimeEntry(out fault, Authentication, DateTime.Today);
            });
            Assert.IsNull(fault);
            Assert.AreEqual(1, today.Length);
            Assert.AreEqual(DateTime.Today, created.LogonTime.Date);

            // Deletes the one entry that EndLogging reported, leaving no entries for today in the
            // shared database.
            NorneRexServiceLocator.TpTimeEntryService(service => fault = service.DeleteTimeEntries(Authentication, new[] { today[0].Id }));
            Assert.IsNull(fault);
            NorneRexServiceLocator.TpLoggingService(service => context = service.GetLoggingContext(out fault, Authentication));
            Assert.IsEmpty(context.TodayEntries);
        }

        /// <summary>EditProjectsViewModel: the common tasks and projects, and completing a project.</summary>
        [Test]
        public void EditProjects()
        {
            TpFault fault = null;
            TaskDto[] tasks = null;
            // Only the absence of a fault is checked; the tasks themselves are not asserted.
            NorneRexServiceLocator.TpCommonTaskService(service => tasks = service.GetActiveCommonTasks(out fault, Authentication));
            Assert.IsNull(fault);

            ProjectDto project = null;
            NorneRexServiceLocator.TpProjectService(service =>
            {
                // Create, rename, save and mark-done all run in one client call, and fault is left
                // holding only MarkProjectsAsDone's result.
                project = service.CreateProject(out fault, Authentication);
                project.ProjectName = "Harbour";
                project = service.SaveProject(out fault, Authentication, project);
                fault = service.MarkProjectsAsDone(Authentication, new[] { project.Id });
            });
            Assert.IsNull(fault);

            ProjectDto[] projects = null;
            NorneRexServiceLocator.TpProjectService(service => projects = service.SearchProjects(out fault, Authentication, new ProjectSearchDto()));
            // Single throws unless the search returns this project exactly once, so a completed
            // project is expected to stay in the results with IsProjectDeleted set.
            Assert.IsTrue(projects.Single(p => p.Id == project.Id).IsProjectDeleted);
        }

        /// <summary>DisplaySettingsViewModel saves the settings; MainWindow reads them at its start.</summary>
        [Test]
        public void DisplaySettingsAreSaved()
        {
            // Loads, changes and saves the settings, then loads them anew to check that they
            // round-trip; the changed values are not restored afterward.
            IRegWatcherSettings settings = ClientFactory.TpClientGuiProvider.LoadRegWatcherSettings();
            settings.PinStyle = "Fixed";
            settings.DockedTo = "Right";
            settings.WatcherIcon = "SysTray";
            settings.Opacity = 70;
            ClientFactory.TpClientGuiProvider.SaveRegWatcherSettings(settings);

            IRegWatcherSettings loaded = ClientFactory.TpClientGuiProvider.LoadRegWatcherSettings();
            Assert.AreEqual("Fixed", loaded.PinStyle);
            Assert.AreEqual("Right", loaded.DockedTo);
            Assert.AreEqual("SysTray", loaded.WatcherIcon);
            Assert.AreEqual(70, loaded.Opacity);
        }

        /// <summary>StopWatchViewModel's reminder: the thread reminds after each interval until it is cancelled.</summary>
        [Test]
        public void ReminderRepeatsUntilCancelled()
        {
            int reminded = 0;
            var cancelled = new ManualResetEvent(false);
            // Interlocked keeps the count atomic wherever the callback runs; with a 50 ms interval
            // and 400 ms of sleep, up to about eight reminders can occur, and asserting at least 2
            // leaves room for slow scheduling.
            var reminder = new RemainderThread(TimeSpan.FromMilliseconds(50), () => Interlocked.Increment(ref reminded), () => cancelled.Set());
            Thread.Sleep(400);
            reminder.Cancel();
            // Waits up to 1000 ms for the cancel callback to set the event; if it returns false,
            // the test fails.
            Assert.IsTrue(cancelled.WaitOne(1000));
            Assert.GreaterOrEqual(reminded, 2);
        }

        /// <summary>The kernel's timers come from the config in seconds, with their defaults where none is set.</summary>
        [Test]
        public void TimerSettings()
        {
            // The values are in milliseconds: 120000 is 120 s, 1000 is 1 s and 60000 is 60 s.
            Assert.AreEqual(120000, NorneRexKernel.ContextTimerConfig);
            Assert.AreEqual(1000, NorneRexKernel.WorkTimerConfig);
            Assert.AreEqual(60000, NorneRexKernel.ContextErrorTimerConfig);
        }
    }
}
