using System.Collections.Generic;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.UIDataModel.Settings;

namespace TellaLin.Studio.NavigationEvents
{
    /// <summary>
    /// =>
    /// We navigate to the recording view with the enabled profiles and the saved studio settings.
    /// </summary>
    public class NavigateToTellaLinStudioView
    {
        public NavigateToTellaLinStudioView(IEnumerable<UserProfileDto> enabledProfiles, IRegTpStudioSettings studioSettings)
        {
            EnabledProfiles = enabledProfiles;
            StudioSettings = studioSettings;
        }

        public IEnumerable<UserProfileDto> EnabledProfiles { get; private set; }
        public IRegTpStudioSettings StudioSettings { get; private set; }
    }
}
