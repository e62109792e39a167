/*
 * Checks that settings survive a round trip through ClientFactory.TpClientGuiProvider, then asks
 * the hosted authentication service for the entitled profiles. It relies on Setup having already
 * built the test database and started the hosts.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TellaLin.Business.Client;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Studio.Core;

namespace TellaLin.Studio.NUnits
{
    /// <summary>
    /// StartViewModel's setup and start: the settings the start saves are those the setup loads, and the setup's
    /// call for the entitled profiles with the terminal's own authentication, through TpStudioServiceLocator.
    /// </summary>
    [TestFixture]
    public class StartViewModelTest
    {
        [Test]
        public void SetupLoadsSavedSettingsAndEntitledProfiles()
        {
            var settings = ClientFactory.TpClientGuiProvider.LoadRegTpStudioSettings();
            settings.EnabledUserProfiles = new List<string> { "worker", "protected" };
            settings.PasswordForClosing = "close";
            settings.TpStudioWindowFullScreen = true;
            settings.TitleText = "Workshop";
            // Saving and then loading again shows that the values pass through storage, not just
            // through the object in hand.
            ClientFactory.TpClientGuiProvider.SaveRegTpStudioSettings(settings);

            var loaded = ClientFactory.TpClientGuiProvider.LoadRegTpStudioSettings();
            CollectionAssert.AreEqual(new[] { "worker", "protected" }, loaded.EnabledUserProfiles);
            Assert.AreEqual("close", loaded.PasswordForClosing);
            Assert.IsTrue(loaded.TpStudioWindowFullScreen);
            Assert.AreEqual("Workshop", loaded.TitleText);

            TpFault fault = null;
            UserProfileDto[] profiles = null;
            // The locator logs and swallows any exception, which leaves profiles null, so a failed
            // call makes the subset check below fail rather than pass.
            TpStudioServiceLocator.TpAuthenticationService(service =>
            {
                profiles = service.GetEntitledUserProfiles(out fault, TpStudioServiceLocator.CreateNewAuthentication);
                service.Close();
            });

            Assert.IsNull(fault);
            // This is a subset check because the returned list may also hold other users, such as
            // the terminal's own administrator.
            CollectionAssert.IsSubsetOf(new[] { "worker", "protected" }, profiles.Select(profile => profile.LogonName).ToArray());
        }
    }
}
