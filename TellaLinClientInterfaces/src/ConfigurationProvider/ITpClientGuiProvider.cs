/*
 * Loads and stores the client's local settings. Time sheet columns, form positions, the default
 * connection and each settings object come as a get/load and set/save pair.
 */
using System.Windows.Forms;
using TellaLin.ClientInterfaces.Core;
using TellaLin.Dao;
using TellaLin.UIDataModel.Grids;
using TellaLin.UIDataModel.Settings;

namespace TellaLin.ClientInterfaces.ConfigurationProvider
{
    /// <summary>
    /// Reads and writes the local settings of the client programs.
    /// </summary>
    public interface ITpClientGuiProvider : ITellaLinService
    {
        /// <summary>
        /// Returns the visible columns, the column sorted by and its sort order;
        /// SetTimeSheetColumns takes the same three values back.
        /// </summary>
        void GetTimeSheetColumns(out TimeSheetColumns columns, out TimeSheetColumn sortColumn, out int sortOrder);
        void SetTimeSheetColumns(TimeSheetColumns columns, TimeSheetColumn sortColumn, int sortOrder);
        /// <summary>
        /// Used in pairs: RestoreFormPositioning puts a form back where SaveFormPositioning left
        /// it.
        /// </summary>
        void SaveFormPositioning(Form form);
        void RestoreFormPositioning(Form form);
        void SetDefaultConnection(ITellaLinConnection connection);
        ITellaLinConnection GetDefaultConnection();
        IRegTpClientSettings LoadRegTpClientSettings();
        void SaveRegTpClientSettings(IRegTpClientSettings settings);
        IRegTpStudioSettings LoadRegTpStudioSettings();
        void SaveRegTpStudioSettings(IRegTpStudioSettings settings);
        IRegProxySettings LoadRegProxySettings();
        void SaveRegProxySettings(IRegProxySettings regProxySettings);
        IRegWatcherSettings LoadRegWatcherSettings();
        void SaveRegWatcherSettings(IRegWatcherSettings regWatcherSettings);
        /// <summary>
        /// Gives the logon name for the given connection.
        /// </summary>
        string GetLogonName(ITellaLinConnection connection);
    }
}
