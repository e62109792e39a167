/*
 * Walks the live logging of a working session through the service: start work, take a break, lock
 * and unlock, edit the active entry, then end and read today's entries. A second test stores
 * logging settings and checks refusals. The service keeps an active entry per user between calls,
 * and CancelLogging clears it. The first test cancels before it starts, and the second cancels at
 * its end.
 */
using System;
using System.Linq;
using NUnit.Framework;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.TimeEntryLoggingService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TimeEntryLoggingState = TellaLin.Dao.Enums.TimeEntryLoggingState;
using TellaLin.Wpf.Common.UI.TimeEntryLoggingService;

namespace TellaLin.Core.Services.NUnits
{
    [TestFixture]
    public class TimeEntryLoggingServiceTest
    {
        [Test]
        public void TestRecording()
        {
            Services.Call<ITimeEntryLoggingService>(service =>
            {
                TpFault fault;
                TimeEntryDto[] today;
                TimeSpan? committed;
                TpAuthentication manager = TestDatabase.As("manager");
                // Any active entry left from an earlier run or test is dropped, so the context
                // below has none.
                Assert.IsNull(service.CancelLogging(manager));
                LoggingContextDto context = service.GetLoggingContext(out fault, manager);
                Assert.IsNull(fault, fault == null ? null : fault.Message);
                Assert.IsNull(context.ActiveTimeEntry);
                Guid projectId = context.ActiveProjects.Single(p => p.ProjectName == "NN").Id;

                // Logging starts on the NN project with no task; the returned entry is in work
                // state and names its project.
                ActiveTimeEntryDto active = service.StartWorkTimeLogging(out fault, out today, manager, projectId, Guid.Empty, "Reading");
                Assert.AreEqual(TimeEntryLoggingState.WorkTimeLogging, active.LoggingState);
                Assert.AreEqual("NN", active.ProjectName);
                // Starting a break switches the active entry to break state.
                Assert.AreEqual(TimeEntryLoggingState.BreakTimeLogging, service.StartBreakTimeLogging(out fault, manager).LoggingState);
                Assert.IsNull(service.LockSession(manager));
                // Unlock returns the active entry, still carrying the description given at start.
                Assert.AreEqual("Reading", service.UnlockSession(out fault, manager).Description);

                // The logon time is moved back up to an hour to give a measurable work time, but
                // never before midnight. Example: at 00:30 the hour back would be 23:30 yesterday,
                // so Max keeps 00:00.
                active.LogonTime = new DateTime(Math.Max(DateTime.Now.AddHours(-1).Ticks, DateTime.Today.Ticks)); // today's entries are those begun today
                Assert.AreEqual("Reading", service.ValidateAndSaveActiveTimeEntry(out fault, manager, active).Description);
                // The restricted save carries just the Id, the project and a new description for
                // the active entry.
                service.ValidateAndSaveRestrictedActiveTimeEntry(out fault, manager, new TimeEntryRestrictedSaveDto { Id = active.Id, ProjectId = projectId, Description = "Writing" });
                Assert.AreEqual("Writing", service.GetActiveTimeEntry(out fault, manager).Description);

                // Null means the end succeeded; the out parameters then hold the committed time
                // and today's entries.
                Assert.IsNull(service.EndLogging(out fault, out committed, out today, manager));
                Assert.IsNull(fault, fault == null ? null : fault.Message);
                Assert.AreEqual("Writing", today.Single().Description);
                // Compared in hours with a tolerance of 0.1 (six minutes) against the time since
                // the moved logon; a logon one hour ago gives about 1.0.
                Assert.AreEqual((DateTime.Now - active.LogonTime).TotalHours, today.Single().WorkTime, 0.1); // committedWorkTime: Mono's client reads no TimeSpan? (notes)
            });
        }

        [Test]
        public void TestSettingsAndRefusals()
        {
            Services.Call<ITimeEntryLoggingService>(service =>
            {
                TpFault fault;
                TimeEntryDto[] today;
                TpAuthentication testuser = TestDatabase.As("testuser");
                // The precision of 15 and the inactivity of 0.25 are stored and must come back
                // unchanged in the context.
                Assert.IsNull(service.SaveLoggingSettings(testuser, new LoggingSettingsDto { InstantLogging = true, TimeRecordingPrecision = 15, MaxTimeOfInactivity = 0.25 }));
                LoggingSettingsDto settings = service.GetLoggingContext(out fault, testuser).Settings;
                Assert.IsTrue(settings.InstantLogging);
                Assert.AreEqual(15, settings.TimeRecordingPrecision);
                Assert.AreEqual(0.25, settings.MaxTimeOfInactivity);

                Assert.AreEqual(DateTime.Today, service.CreateNewTimeEntry(out fault, testuser, DateTime.Today).LogonTime.Date);
                // viewer may not create entries, so the result is null and the fault names
                // NotAllowedFunctionException.
                Assert.IsNull(service.CreateNewTimeEntry(out fault, TestDatabase.As("viewer"), DateTime.Today));
                StringAssert.EndsWith("NotAllowedFunctionException", fault.FaultType, fault.Message);

                // Logging starts with no project, task or description.
                ActiveTimeEntryDto active = service.StartWorkTimeLogging(out fault, out today, testuser, Guid.Empty, Guid.Empty, null);
                // A logon two hours ahead is refused with LogonTimeIsTooFarInFutureException.
                active.LogonTime = DateTime.Now.AddHours(2);
                Assert.IsNull(service.ValidateAndSaveActiveTimeEntry(out fault, testuser, active));
                StringAssert.EndsWith("LogonTimeIsTooFarInFutureException", fault.FaultType, fault.Message);
                // Cancelling drops the active entry, so none is returned afterwards.
                Assert.IsNull(service.CancelLogging(testuser));
                Assert.IsNull(service.GetActiveTimeEntry(out fault, testuser));
            });
        }
    }
}
