/*
 * Runs end-to-end checks against the authentication service through ServiceLocator. Each test
 * builds a TpAuthentication from a de-DE culture, a user name and an optional password hash, then
 * asserts both the returned value and that the out fault stays null. The fault assertion's message
 * falls back to an empty string when there is no fault, so a failing run shows the fault's own
 * text. The expected rights strings and profile counts are fixed expectations about the accounts
 * the service sees.
 */
using System.Globalization;
using System.Linq;
using AraCrypt;
using NUnit.Framework;
using TellaLin.SyncService.Core;

namespace TellaLin.SyncService.NUnits {
    [TestFixture]
    public class AuthenticationTests {
        [Test]
        public void TestCorrectAuthentication() {
            // Passes null as the password, so this only succeeds for an account that accepts a
            // login without any hash.
            var authentication = new TpAuthentication(new CultureInfo("de-DE"), "testuser", null);

            ServiceLocator.TpAuthenticationService(service => {
                TpFault fault;
                Assert.IsTrue(service.ValidateAuthentication(out fault, authentication), "Authentication failed");
                Assert.IsNull(fault, fault != null ? fault.Message : string.Empty);
            });

        }

        [Test]
        public void TestAccountPasswordProtection() {
            // Sends the result of Md5Crypt.ComputeHash on the plain password rather than the
            // password itself, so the service compares hashes.
            var authentication = new TpAuthentication(new CultureInfo("de-DE"), "protected", Md5Crypt.ComputeHash("password"));

            ServiceLocator.TpAuthenticationService(service => {
                TpFault fault;
                // The account must report itself as protected, and the same authentication, hash
                // included, must then still validate.
                Assert.IsTrue(service.IsAccountPasswordProtected(out fault, authentication), "Account not protected");
                Assert.IsNull(fault, fault != null ? fault.Message : string.Empty);

                Assert.IsTrue(service.ValidateAuthentication(out fault, authentication), "Authentication failed");
                Assert.IsNull(fault, fault != null ? fault.Message : string.Empty);
            });

        }

        [Test]
        public void TestEvaluateViewRights() {
            var authentication = new TpAuthentication(new CultureInfo("de-DE"), "testuser", null);

            ServiceLocator.TpAuthenticationService(service => {
                TpFault fault;
                var allowedFunctions = service.EvaluateAllowedFunctions(out fault, authentication);
                Assert.IsNull(fault, fault != null ? fault.Message : string.Empty);
                // Rights come back as plain strings of the form prefix@name, and Contains needs an
                // exact match.
                Assert.Contains("sync@allowedToSync", allowedFunctions);

                var profiles = service.GetUseableUserProfiles(out fault, authentication);
                Assert.IsNull(fault, fault != null ? fault.Message : string.Empty);
                // A normal user is expected to see exactly one usable profile.
                Assert.AreEqual(1, profiles.Count());
            });

        }

        [Test]
        public void TestEvaluateAdminRights() {
            var authentication = new TpAuthentication(new CultureInfo("de-DE"), "admin", null);

            ServiceLocator.TpAuthenticationService(service => {
                TpFault fault;
                var allowedFunctions = service.EvaluateAllowedFunctions(out fault, authentication);
                Assert.IsNull(fault, fault != null ? fault.Message : string.Empty);
                Assert.Contains("sync@allowedToSync", allowedFunctions);
                Assert.Contains("sync@chooseProfile", allowedFunctions);
                // The admin must hold every right the normal user has plus the profile-choice and
                // identity-switch rights.
                Assert.Contains("core@switchIdentity", allowedFunctions);

                var profiles = service.GetUseableUserProfiles(out fault, authentication);
                Assert.IsNull(fault, fault != null ? fault.Message : string.Empty);
                // The admin's profile count is a hard-coded 38, so this breaks whenever the number
                // of profiles the service returns changes.
                Assert.AreEqual(38, profiles.Count());
            });

        }
    }
}
