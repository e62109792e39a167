/*
 * Checks the authentication service through its hosted endpoint. It covers which right strings
 * each test user's logon yields, which user profiles a user covers or is entitled to, and which
 * failure a password-protected or unknown user gets. Each test makes all its calls on one channel
 * from Services.Call and reads the fault from the out parameter after a call.
 */
using System.Linq;
using AraCrypt;
using NUnit.Framework;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Wpf.Common.UI.AuthenticationService;

namespace TellaLin.Core.Services.NUnits
{
    [TestFixture]
    public class AuthenticationServiceTest
    {
        [Test]
        public void TestPermissionsFollowRights()
        {
            Services.Call<ITpAuthenticationService>(service =>
            {
                TpFault fault;
                // viewer holds View rights in the test database, so its rights include logon but
                // not managing time entries.
                string[] viewer = service.ValidateAuthentication(out fault, TestDatabase.As("viewer"));
                Assert.IsNull(fault);
                CollectionAssert.Contains(viewer, "core@logon");
                CollectionAssert.DoesNotContain(viewer, "timeEntries@manage");

                string[] admin = service.ValidateAuthentication(out fault, TestDatabase.As("admin"));
                // IsSubsetOf rather than equivalence, so admin may hold further rights beyond
                // these five.
                CollectionAssert.IsSubsetOf(new[] { "timeEntries@manage", "projects@manage", "commonTasks@manage", "logging@settings", "core@switchIdentity" }, admin);

                // testuser covers only its own profile, while admin covers all five test users and
                // viewer is entitled to all five.
                CollectionAssert.AreEquivalent(new[] { "testuser" }, service.GetCoveredUserProfiles(out fault, TestDatabase.As("testuser")).Select(p => p.LogonName));
                Assert.AreEqual(5, service.GetCoveredUserProfiles(out fault, TestDatabase.As("admin")).Length);
                Assert.AreEqual(5, service.GetEntitledUserProfiles(out fault, TestDatabase.As("viewer")).Length);
            });
        }

        [Test]
        public void TestPasswordIsRequired()
        {
            Services.Call<ITpAuthenticationService>(service =>
            {
                TpFault fault;
                TpAuthentication authentication = TestDatabase.As("protected");
                // TestDatabase.As sends no password hash, so the protected user gets null rights;
                // the fault is cast to TpAuthenticationFault to read its Failure.
                Assert.IsNull(service.ValidateAuthentication(out fault, authentication));
                Assert.AreEqual(AuthenticationFailure.PasswordRequired, ((TpAuthenticationFault)fault).Failure);

                // The same authentication object is reused with a hash set; only the hash of
                // "password" matches what TestDatabase stored for this user.
                authentication.TpHashedPwd = Md5Crypt.ComputeHash("wrong");
                service.ValidateAuthentication(out fault, authentication);
                Assert.AreEqual(AuthenticationFailure.IncorrectPassword, ((TpAuthenticationFault)fault).Failure);

                authentication.TpHashedPwd = Md5Crypt.ComputeHash("password");
                Assert.IsNotEmpty(service.ValidateAuthentication(out fault, authentication));
                Assert.IsNull(fault);

                // A logon name absent from the test database yields null profiles and
                // UserNotFound.
                Assert.IsNull(service.GetCoveredUserProfiles(out fault, TestDatabase.As("nobody")));
                Assert.AreEqual(AuthenticationFailure.UserNotFound, ((TpAuthenticationFault)fault).Failure);
            });
        }
    }
}
