/*
 * Checks authentication and sync refusals against the services Setup hosts on TestDatabase.
 * Authentication tests call the service directly and read the out fault; sync tests go through
 * Sync, which makes the call, waits for the callback to report an end, and returns the callback so
 * its Fault can be asserted, null meaning success.
 */
using System;
using System.Globalization;
using System.Linq;
using AraCrypt;
using NUnit.Framework;
using TellaLin.Business;
using TellaLin.Dao.TimeEntries;
using TellaLin.SyncService.Core;
using TellaLin.SyncService.Dto;
using TellaLin.SyncService.NUnits.TpSyncService;

namespace TellaLin.SyncService.NUnits {
    [TestFixture]
    public class AuthorizationTests {
        [Test]
        public void TestWrongPasswordRefused() {
            // The stored hash of protected is of "password", so this hash differs and Evaluate
            // refuses with IncorrectPassword, a TpAuthenticationFault.
            var authentication = new TpAuthentication(new CultureInfo("de-DE"), "protected", Md5Crypt.ComputeHash("wrong"));

            ServiceLocator.TpAuthenticationService(service => {
                TpFault fault;
                Assert.IsFalse(service.ValidateAuthentication(out fault, authentication));
                Assert.IsInstanceOf<TpAuthenticationFault>(fault);
            });
        }

        [Test]
        public void TestSwitchIdentityNeedsAdmin() {
            // testuser was created with edit rights, not admin ones, so switching to admin is
            // refused for want of CAN_SWITCH_IDENTITY.
            var authentication = new TpAuthentication(new CultureInfo("de-DE"), "testuser", null) { Identity = "admin" };

            ServiceLocator.TpAuthenticationService(service => {
                TpFault fault;
                Assert.IsFalse(service.ValidateAuthentication(out fault, authentication));
                Assert.IsInstanceOf<TpAuthenticationFault>(fault);
            });
        }

        [Test]
        public void TestAdminSyncsForChosenIdentity() {
            // The entry is saved for user10, not admin, because TpSyncService stamps entries with
            // IdentityId; Single also proves user10 has exactly this one entry.
            var authentication = new TpAuthentication(new CultureInfo("de-DE"), "admin", null) { Identity = "user10" };
            var entry = new TimeEntryDto { LogonTime = DateTime.Today.AddDays(-3).AddHours(8), LogoffTime = DateTime.Today.AddDays(-3).AddHours(9), Description = "for user10" };

            Assert.IsNull(Sync(service => service.ApplyTimeEntries(authentication, new[] { entry }, null, null)).Fault);
            var filter = new TimeEntryFilterStub { UserId = Factory.UserService.EvaluateUserId(TestDatabase.Connection, "user10") };
            Assert.AreEqual("for user10", Factory.TimeEntryService.SearchTimeEntries(TestDatabase.Connection, filter).Single().Description);
        }

        [Test]
        public void TestSyncRefusedWithoutRight() {
            var authentication = new TpAuthentication(new CultureInfo("de-DE"), "viewer", null);

            // viewer lacks ALLOWED_TO_SYNC. FaultType is compared by its end only.
            TpFault fault = Sync(service => service.ApplyProjects(authentication, new ProjectDto[0], new TaskDto[0])).Fault;
            StringAssert.EndsWith("NotAllowedFunctionException", fault.FaultType);

            // norights has a password but sends none; since Evaluate checks the needed right
            // before the password outcome, the fault names the missing right, not the password.
            authentication = new TpAuthentication(new CultureInfo("de-DE"), "norights", null);
            fault = Sync(service => service.ApplyProjects(authentication, new ProjectDto[0], new TaskDto[0])).Fault;
            StringAssert.EndsWith("NotAllowedFunctionException", fault.FaultType, "a user without rights, without his password");
        }

        [Test]
        public void TestTimeEntryOfUnknownProjectFails() {
            var authentication = new TpAuthentication(new CultureInfo("de-DE"), "testuser", null);
            // A random project id, which the empty project list can't hold.
            var entry = new TimeEntryDto { LogonTime = DateTime.Today.AddHours(13), LogoffTime = DateTime.Today.AddHours(14), ProjectId = Guid.NewGuid() };

            TpFault fault = Sync(service => service.ApplyTimeEntries(authentication, new[] { entry }, new ProjectDto[0], new TaskDto[0])).Fault;
            StringAssert.EndsWith("MissingProjectOrTaskDefinitionException", fault.FaultType);
        }

        /// <summary>
        /// Blocks up to a minute for SyncSucceeded or SyncFailed and fails the test when neither
        /// arrives.
        /// </summary>
        private static SyncCallback Sync(Action<TpSyncServiceClient> call) {
            var callback = new SyncCallback();
            ServiceLocator.TpSyncService(callback, service => {
                call(service);
                Assert.IsTrue(callback.WaitForEnd(), "No end of sync");
            });
            return callback;
        }
    }
}
