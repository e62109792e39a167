/*
 * Acts as the application context that owns the tray notification object: it forwards the
 * arguments and initialization to that object, and disposal releases it after the base context.
 */
#region

using System;
using System.Windows.Forms;
using PrilaVia.IO;
using TellaLin.Dao.Core;
using TellaLin.Interfaces.DatabaseProvider;
using TellaLin.Utils;
using TellaLin.Xtras;
using TellaLin.Business;
using TellaLin.Business.Client;

#endregion

namespace TellaLin.Watcher
{
    public class WatcherContext : ApplicationContext, IDisposable
    {
        private readonly WatcherNotification watcherNotification;
        public WatcherContext() 
        {
            watcherNotification = new WatcherNotification();
        }
        public void ParseParameters(string[] args)
        {
            watcherNotification.ParseParameters(args);
        }

        /// <summary>
        /// Returns false only for an outdated local database, after starting the database
        /// assistant, so StartUp skips the message loop; any other failure is shown, and startup
        /// continues with a fresh connection and principal.
        /// </summary>
        public bool Initialize() 
        {
            try
            {
                watcherNotification.InitialLoad();
                watcherNotification.FirstStart();
            }
            catch (OldDatabaseVersionException exception)
            {
                if (IsLocalDatabase)
                {                    
                    watcherNotification.Connection = Factory.DatabaseProvider.CreateConnection();
                    ApplicationHelper.InitTellaLinPrincipal(watcherNotification.Connection, ClientFactory.TpClientGuiProvider.GetLogonName(watcherNotification.Connection));
                    watcherNotification.StartTellaLinDatabaseAssistent();
                    return false;
                }
                else
                {
                    watcherNotification.Connection = Factory.DatabaseProvider.CreateConnection();
                    ApplicationHelper.InitTellaLinPrincipal(watcherNotification.Connection, ClientFactory.TpClientGuiProvider.GetLogonName(watcherNotification.Connection));
                    ApplicationHelper.ShowException(watcherNotification, null, exception);
                }
            }
            catch (Exception exception)
            {
                watcherNotification.Connection = Factory.DatabaseProvider.CreateConnection();
                ApplicationHelper.InitTellaLinPrincipal(watcherNotification.Connection, ClientFactory.TpClientGuiProvider.GetLogonName(watcherNotification.Connection));
                ApplicationHelper.ShowException(watcherNotification, null, exception);
            }
            finally
            {
                // The finally block runs on every path, including the false return, so the
                // notification is always made visible and its logging state refreshed.
                watcherNotification.Visible = true;
                watcherNotification.UpdateLoggingState();
            }
            return true;
        }

        private bool IsLocalDatabase
        {
            get
            {
                // A null connection counts as not local, so an outdated-version error then takes
                // the non-local branch.
                return watcherNotification.Connection != null && watcherNotification.Connection.TpDatabaseType ==
                       TpDatabaseType.Local;
            }
        }


        /// <summary>
        /// Because the class lists IDisposable again, the interface call made by StartUp's using
        /// block binds to this method, which disposes the base context and then the notification.
        /// </summary>
        public new void Dispose()
        {
            base.Dispose();
            watcherNotification.Dispose();
        }
    }
}
