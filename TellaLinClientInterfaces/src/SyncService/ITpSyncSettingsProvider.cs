using TellaLin.ClientInterfaces.Core;
using TellaLin.UIDataModel.Settings;

namespace TellaLin.ClientInterfaces.SyncService
{
    /// <summary>
    /// Reads and writes the settings of the synchronization modules.
    /// </summary>
    public interface ITpSyncSettingsProvider : ITellaLinService
    {
        IRegSyncSettings LoadSyncSettings();
        void SaveSyncSettings(IRegSyncSettings settings);
    }
}
