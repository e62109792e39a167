/*
 * Stores and reads client GUI state in the registry through the Reg* helper classes: time-sheet
 * column layout and sort, per-form window placement, several settings groups and the default
 * database connection. Each call builds a short-lived registry helper, so reads and writes are
 * independent of each other. The one exception is the default connection, which is kept in the
 * defaultConnection field and shared by SetDefaultConnection and GetDefaultConnection as a cache.
 * GetLogonName derives a user name either from a SQL connection or from the Windows account.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using PrilaVia.Data.Util;
using PrilaVia.Utils;
using TellaLin.Business.Client.Registry;
using TellaLin.ClientInterfaces.ConfigurationProvider;
using TellaLin.ClientInterfaces.Core;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.UIDataModel;
using TellaLin.UIDataModel.Grids;
using TellaLin.UIDataModel.Settings;

namespace TellaLin.Business.Client
{
    public class TpClientGuiProvider : ClientServiceBase, ITpClientGuiProvider, ITellaLinService
    {
        #region Variables
        /// <summary>
        /// Null until GetDefaultConnection loads a connection from the registry or
        /// SetDefaultConnection supplies one; once set, it is returned without reading the registry
        /// again.
        /// </summary>
        ITellaLinConnection defaultConnection;
        #endregion

        #region ITpClientGuiProvider Members

        /// <summary>
        /// Builds a fresh registry helper and passes its stored column set, sort column and sort
        /// order back through the out parameters.
        /// </summary>
        public void GetTimeSheetColumns(out TimeSheetColumns columns, out TimeSheetColumn sortColumn, out int sortOrder)
        {
            LogService.LogMethodInvocation(GetType(), "GetTimeSheetColumns");

            RegTimeSheetSettings regTimeSheetMgmt = new RegTimeSheetSettings();
            columns = regTimeSheetMgmt.Columns;
            sortColumn = regTimeSheetMgmt.SortColumn;
            sortOrder = regTimeSheetMgmt.SortOrder;
        }

        public void SetTimeSheetColumns(TimeSheetColumns columns, TimeSheetColumn sortColumn, int sortOrder)
        {
            LogService.LogMethodInvocation(GetType(), "SetTimeSheetColumns");

            // The three values go into the helper's constructor and reach the registry only when
            // Save runs.
            RegTimeSheetSettings regTimeSheetMgmt = new RegTimeSheetSettings(columns, sortColumn, sortOrder);
            regTimeSheetMgmt.Save();
        }

        /// <summary>
        /// Writes the placement of the given form through a helper bound to it, and
        /// RestoreFormPositioning below reads it back. form must not be null, because its Name is
        /// logged first.
        /// </summary>
        public void SaveFormPositioning(Form form)
        {
            LogService.LogMethodInvocation(GetType(), "SaveFormPositioning", form.Name);

            RegFormPositioning regForm = new RegFormPositioning(form);
            regForm.WriteEntries();
        }

        public void RestoreFormPositioning(Form form)
        {
            LogService.LogMethodInvocation(GetType(), "RestoreFormPositioning", form.Name);

            RegFormPositioning regForm = new RegFormPositioning(form);
            regForm.ReadEntries();
        }

        public void SetDefaultConnection(ITellaLinConnection connection)
        {

            // The connection is written to the registry before it is cached, so later sessions
            // read it and this instance stops reading the registry.
            RegDatabaseEntries regDb = new RegDatabaseEntries(connection);
            regDb.Save();

            defaultConnection = connection;
        }

        public ITellaLinConnection GetDefaultConnection()
        {
            // A cache hit skips both the registry read and the logging below, so only the first
            // load is logged.
            if (defaultConnection != null)
                return defaultConnection;

            LogService.LogMethodInvocation(GetType(), "GetDefaultConnection", null);

            TellaLinConnection connection = new TellaLinConnection
                                                 {
                                                     ConnectionString = new RegDatabaseEntries().Connection
                                                 };
            ((DatabaseConnection)connection).DatabaseVersion = 1.97;

            LogService.LogFieldContent(GetType(), "ConnectionString", connection.ConnectionString);

            defaultConnection = connection;

            return connection;
        }

        /// <summary>
        /// Each call returns a new settings object, and nothing is cached here; the other Load
        /// methods follow the same pattern.
        /// </summary>
        public IRegTpClientSettings LoadRegTpClientSettings()
        {
            return new RegTpClientSettings();
        }

        public void SaveRegTpClientSettings(IRegTpClientSettings settings)
        {
            // Clone builds a registry-backed RegTpClientSettings from the interface instance so
            // that Save can write it, and the other Save methods below do the same.
            RegTpClientSettings userInterfaceSetting = (RegTpClientSettings)settings.Clone<RegTpClientSettings, IRegTpClientSettings>();
            userInterfaceSetting.Save();
        }

        public IRegTpStudioSettings LoadRegTpStudioSettings()
        {
            return new RegStudioSettings();
        }

        public void SaveRegTpStudioSettings(IRegTpStudioSettings settings)
        {
            RegStudioSettings userInterfaceSetting = (RegStudioSettings)settings.Clone<RegStudioSettings, IRegTpStudioSettings>();
            userInterfaceSetting.Save();
        }

        public IRegProxySettings LoadRegProxySettings()
        {
            return new RegProxySettings();
        }

        public void SaveRegProxySettings(IRegProxySettings regProxySettings)
        {
            RegProxySettings userInterfaceSetting = (RegProxySettings)regProxySettings.Clone<RegProxySettings, IRegProxySettings>();
            userInterfaceSetting.Save();
        }

        public IRegWatcherSettings LoadRegWatcherSettings()
        {
            return new RegWatcherSettings();
        }

        public void SaveRegWatcherSettings(IRegWatcherSettings regWatcherSettings)
        {
            RegWatcherSettings userInterfaceSetting = (RegWatcherSettings)regWatcherSettings.Clone<RegWatcherSettings, IRegWatcherSettings>();
            userInterfaceSetting.Save();
        }

        public string GetLogonName(ITellaLinConnection connection)
        {
            // A SQL connection that has a user name takes priority; any other case, including a
            // null connection, falls back to the Windows account.
            if (connection != null && connection.TpDatabaseType == TpDatabaseType.Sql && 
                !string.IsNullOrEmpty(connection.UserName))
                return connection.UserName;

            string domainName = Environment.UserDomainName;
            string machineName = Environment.MachineName;
            string userName = Environment.UserName;

            // All three parts are lowercased, so the domain-to-machine comparison below ignores
            // case.
            domainName = string.IsNullOrEmpty(domainName) ? "" : domainName.ToLower();
            machineName = machineName.ToLower();
            userName = userName.ToLower();

            if (userName.Length == 0)
                userName = "PC " + machineName;

            if (domainName.Length > 0 && !domainName.Equals(machineName))
                userName = domainName + "\\" + userName;

            // The result is capped at 50 characters; an empty user name has already been replaced
            // by "PC " plus the machine name.
            if (userName.Length > 50) userName = userName.Substring(0,50);

            LogService.LogMethodResult(GetType(), "LogonName", userName);

            return userName;
        }

        #endregion
    }
}
