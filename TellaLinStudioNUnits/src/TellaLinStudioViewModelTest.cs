using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.TimeEntryLoggingService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Studio.Core;
using TellaLin.Wpf.Common.UI.AuthenticationService;
using TellaLin.Wpf.Common.UI.TimeEntryLoggingService;
using TellaLin.Wpf.Common.UI.TimeEntryService;

namespace TellaLin.Studio.NUnits
{
    /// <summary>
    /// TellaLinStudioViewModel's commands as it calls them: sign in a profile (and a protected one refused without
    /// its password), load the context, start, pause and stop a recording, add a new entry and delete today's.
    /// </summary>
    [TestFixture]
    public class TellaLinStudioViewModelTest
    {
        [Test]
        public void SignInRecordAndDeleteEntries()
        {
            TpFault fault = null;
            string[] permissions = null;

            // CurrentProfile's setter: a fresh authentication for the chosen profile, validated.
            var authentication = TpStudioServiceLocator.CreateNewAuthentication;
            authentication.TpUser = "protected";
            ServiceCall.Await<TpAuthenticationServiceClient>(TpStudioServiceLocator.TpAuthenticationService,
                (service, done) => service.BeginValidateAuthentication(authentication, done, null),
                (service, async) => permissions = service.EndValidateAuthentication(out fault, async));
            Assert.AreEqual(AuthenticationFailure.PasswordRequired, ((TpAuthenticationFault)fault).Failure);

            authentication = TpStudioServiceLocator.CreateNewAuthentication;
            authentication.TpUser = "worker";
            ServiceCall.Await<TpAuthenticationServiceClient>(TpStudioServiceLocator.TpAuthenticationService,
                (service, done) => service.BeginValidateAuthentication(authentication, done, null),
                (service, async) => permissions = service.EndValidateAuthentication(out fault, async));
            Assert.IsNull(fault);
            CollectionAssert.Contains(permissions, "timeEntries@manage");
            authentication.Permissions = new HashSet<string>(permissions);

            // UpdateContextCommand
            LoggingContextDto context = null;
            ServiceCall.Await<TimeEntryLoggingServiceClient>(TpStudioServiceLocator.TpLoggingService,
                (service, done) => service.BeginGetLoggingContext(authentication, done, null),
                (service, async) => context = service.EndGetLoggingContext(out fault, async));
            Assert.IsNull(fault);
            Assert.IsNull(context.ActiveTimeEntry);
            var project = context.ActiveProjects.First();

            // StartRecordingCommand, PauseRecordingCommand, StopRecordingCommand
            ActiveTimeEntryDto active = null;
            TimeEntryDto[] todayEntries = null;
            ServiceCall.Await<TimeEntryLoggingServiceClient>(TpStudioServiceLocator.TpLoggingService,
                (service, done) => service.BeginStartWorkTimeLogging(authentication, project.Id, Guid.Empty, string.Empty, done, null),
                (service, async) => active = service.EndStartWorkTimeLogging(out fault, out todayEntries, async));
            Assert.IsNull(fault);
            Assert.AreEqual(project.Id, active.ProjectId);

            ServiceCall.Await<TimeEntryLoggingServiceClient>(TpStudioServiceLocator.TpLoggingService,
                (service, done) => service.BeginStartBreakTimeLogging(authentication, done, null),
                (service, async) => active = service.EndStartBreakTimeLogging(out fault, async));
            Assert.IsNull(fault);
            Assert.AreEqual(TellaLin.Dao.Enums.TimeEntryLoggingState.BreakTimeLogging, active.LoggingState);

            TimeSpan? committedWorkTime = null;
            ServiceCall.Await<TimeEntryLoggingServiceClient>(TpStudioServiceLocator.TpLoggingService,
                (service, done) => service.BeginEndLogging(authentication, done, null),
                (service, async) => active = service.EndEndLogging(out fault, out committedWorkTime, out todayEntries, async));
            Assert.IsNull(fault);
            Assert.IsNull(active);
            Assert.IsNotNull(committedWorkTime);
            Assert.AreEqual(1, todayEntries.Length);

            // AddNewTimeEntryCommand: a blank entry of today for the editor
            TimeEntryDto newEntry = null;
            ServiceCall.Await<TimeEntryLoggingServiceClient>(TpStudioServiceLocator.TpLoggingService,
                (service, done) => service.BeginCreateNewTimeEntry(authentication, DateTime.Today, done, null),
                (service, async) => newEntry = service.EndCreateNewTimeEntry(out fault, async));
            Assert.IsNull(fault);
            Assert.AreEqual(DateTime.Today, newEntry.LogonTime.Date);

            // DeleteTimeEntriesCommand
            ServiceCall.Await<TimeEntryServiceClient>(TpStudioServiceLocator.TpTimeEntryService,
                (service, done) => service.BeginDeleteTimeEntries(authentication, todayEntries.Select(entry => entry.Id).ToArray(), done, null),
                (service, async) => fault = service.EndDeleteTimeEntries(async));
            Assert.IsNull(fault);

            ServiceCall.Await<TimeEntryLoggingServiceClient>(TpStudioServiceLocator.TpLoggingService,
                (service, done) => service.BeginGetLoggingContext(authentication, done, null),
                (service, async) => context = service.EndGetLoggingContext(out fault, async));
            Assert.IsEmpty(context.TodayEntries);
        }
    }
}
