/*
 * Describes studio window settings: title texts, a closing password and countdown, enabled user
 * profiles and a full-screen flag.
 */
using System.Collections.Generic;

namespace TellaLin.UIDataModel.Settings
{
    public interface IRegTpStudioSettings
    {
        string TitleText { get; set; }
        string SubTitleText { get; set; }
        string PasswordForClosing { get; set; }
        List<string> EnabledUserProfiles { get; set; }
        int ClosingCountdown { get; set; }
        bool TpStudioWindowFullScreen { get; set; }
    }
}
