using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.TimeEntryLoggingService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Studio.Core;

namespace TellaLin.Studio.NUnits
{
    /// <summary>
    /// What TellaLinStudioViewModel's commands call, through TpStudioServiceLocator, where TellaLinWpfCommonUI's client tests don't: sign
    /// in a profile (a protected one wants its password), stop a recording, add a new entry and delete today's. The view
    /// model calls the Begin/End forms of these operations; under Mono's WCF those fail where an operation
    /// has an out parameter, so the tests call the same operations in their plain form.
    /// </summary>
    [TestFixture]
    public class TellaLinStudioViewModelTest
    {
        private TpFault fault;

        [Test]
        public void SignInChecksThePassword()
        {
            Assert.IsNull(SignIn("protected"));
            Assert.AreEqual(AuthenticationFailure.PasswordRequired, ((TpAuthenticationFault)fault).Failure);

            CollectionAssert.Contains(SignIn("worker").Permissions, "timeEntries@manage");
        }

        [Test]
        public void StopAddAndDeleteEntries()
        {
            var authentication = SignIn("worker");
            var context = LoggingContext(authentication);

            ActiveTimeEntryDto active = null;
            TimeEntryDto[] todayEntries = null;
            TimeSpan? committedWorkTime = null;
            TimeEntryDto newEntry = null;
            // (the locator logs and swallows what a call throws: the asserts follow it)
            TpStudioServiceLocator.TpLoggingService(service =>
            {
                active = service.StartWorkTimeLogging(out fault, out todayEntries, authentication, context.ActiveProjects.First().Id, Guid.Empty, string.Empty);
                active.LogonTime = new DateTime(Math.Max(DateTime.Now.AddHours(-1).Ticks, DateTime.Today.Ticks)); // today's entries are those begun today
                service.ValidateAndSaveActiveTimeEntry(out fault, authentication, active);
                active = service.EndLogging(out fault, out committedWorkTime, out todayEntries, authentication);
                newEntry = service.CreateNewTimeEntry(out fault, authentication, DateTime.Today);
                service.Close();
            });
            Assert.IsNull(fault);
            Assert.IsNull(active);
            Assert.AreEqual(1, todayEntries.Length);
            Assert.AreEqual(DateTime.Today, newEntry.LogonTime.Date);

            TpStudioServiceLocator.TpTimeEntryService(service =>
            {
                fault = service.DeleteTimeEntries(authentication, todayEntries.Select(entry => entry.Id).ToArray());
                service.Close();
            });
            Assert.IsNull(fault);
            Assert.IsEmpty(LoggingContext(authentication).TodayEntries);
        }

        /// <summary>As the CurrentProfile setter: a fresh authentication for the profile, validated.</summary>
        private TpAuthentication SignIn(string logonName)
        {
            var authentication = TpStudioServiceLocator.CreateNewAuthentication;
            authentication.TpUser = logonName;
            string[] permissions = null;
            TpStudioServiceLocator.TpAuthenticationService(service =>
            {
                permissions = service.ValidateAuthentication(out fault, authentication);
                service.Close();
            });
            authentication.Permissions = permissions == null ? null : new HashSet<string>(permissions);
            return permissions == null ? null : authentication;
        }

        private LoggingContextDto LoggingContext(TpAuthentication authentication)
        {
            LoggingContextDto context = null;
            TpStudioServiceLocator.TpLoggingService(service =>
            {
                context = service.GetLoggingContext(out fault, authentication);
                service.Close();
            });
            Assert.IsNull(fault);
            return context;
        }
    }
}
