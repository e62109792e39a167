using TellaLin.Business.Client.Registry;
using TellaLin.ClientInterfaces.Core;
using TellaLin.ClientInterfaces.SyncService;
using TellaLin.UIDataModel.Settings;
using PrilaVia.Utils;

namespace TellaLin.Business.Client
{

  /// <summary>
  /// Provides methods to read or write the settings for synchronization modules (TpUsersync)
  /// </summary>
  public class TpSyncSettingsProvider : ClientServiceBase, ITpSyncSettingsProvider
  {
    /// <summary>
    /// Loads the RegSyncSettings stored in registry and returns them.
    /// </summary>
    public IRegSyncSettings LoadSyncSettings()
    {
      var ret = new RegSyncSettings();
      return ret;
    }


    /// <summary>
    /// Writes the given sync settings to the registry.
    /// </summary>
    public void SaveSyncSettings(IRegSyncSettings settings)
    {
      var set = ObjectHelper.Clone<RegSyncSettings, IRegSyncSettings>(settings);
      set.Save();
    }

  }
}
