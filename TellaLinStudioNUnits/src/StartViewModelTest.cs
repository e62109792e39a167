using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TellaLin.Business.Client;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Studio.Core;
using TellaLin.Wpf.Common.UI.AuthenticationService;

namespace TellaLin.Studio.NUnits
{
    /// <summary>
    /// StartViewModel's setup and start: the settings the start saves are those the setup loads, and the setup's
    /// call for the entitled profiles with the terminal's own authentication.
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
            ClientFactory.TpClientGuiProvider.SaveRegTpStudioSettings(settings);

            var loaded = ClientFactory.TpClientGuiProvider.LoadRegTpStudioSettings();
            CollectionAssert.AreEqual(new[] { "worker", "protected" }, loaded.EnabledUserProfiles);
            Assert.AreEqual("close", loaded.PasswordForClosing);
            Assert.IsTrue(loaded.TpStudioWindowFullScreen);
            Assert.AreEqual("Workshop", loaded.TitleText);

            var authentication = TpStudioServiceLocator.CreateNewAuthentication;
            TpFault fault = null;
            UserProfileDto[] profiles = null;
            ServiceCall.Await<TpAuthenticationServiceClient>(TpStudioServiceLocator.TpAuthenticationService,
                (service, done) => service.BeginGetEntitledUserProfiles(authentication, done, null),
                (service, async) => profiles = service.EndGetEntitledUserProfiles(out fault, async));

            Assert.IsNull(fault);
            CollectionAssert.IsSubsetOf(new[] { "worker", "protected" }, profiles.Select(profile => profile.LogonName).ToArray());
        }
    }
}
