/*
 * Reads and writes settings along two paths. Client and NorneRex settings travel on the user
 * record, so their loads and saves go through Factory.UserService.LoadUser and SaveUser. Profile
 * settings, project settings and hidden tips are rows read and written with an ObjectMapper that
 * CreateMapper opens for each call. Loads fall back to the Default methods or a new stub when
 * nothing is stored, and saves of user settings need the user to exist.
 */
using System;
using System.Linq;
using PrilaVia.Data;
using PrilaVia.Utils;
using TellaLin.Dao;
using TellaLin.Dao.Settings;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.ConfigurationProvider;

namespace TellaLin.Business
{
    /// <summary>
    /// Settings: the client and watcher (NorneRex) settings are kept with each user, the profile and
    /// project settings once a database, hidden tips a row each. Where nothing is stored the defaults apply.
    /// </summary>
    public class ConfigurationProvider : BusinessServiceBase, IConfigurationProvider
    {
        /// <summary>
        /// Returns a new default object when the user is missing or has no stored client settings,
        /// so callers never get null; nothing is written on this path.
        /// </summary>
        public ITpClientSettings LoadTpClientSettings(ITellaLinConnection connection, Guid userId)
        {
            IUser user = Factory.UserService.LoadUser(connection, userId);
            return user == null || user.ClientSettings == null ? DefaultTpClientSettings() : user.ClientSettings;
        }

        /// <summary>
        /// Unlike the load, a missing user is an error here: LoadExistingUser throws
        /// UserNotFoundException. The result is the settings on the user that SaveUser hands back,
        /// not necessarily the argument.
        /// </summary>
        public ITpClientSettings SaveTpClientSettings(ITellaLinConnection connection, Guid userId, ITpClientSettings settings)
        {
            IUser user = LoadExistingUser(connection, userId);
            user.ClientSettings = settings;
            return Factory.UserService.SaveUser(connection, user).ClientSettings;
        }

        /// <summary>
        /// Same fallback as LoadTpClientSettings, giving DefaultNorneRexSettings when the user or
        /// its WatcherSettings is null.
        /// </summary>
        public INorneRexSettings LoadNorneRexSettings(ITellaLinConnection connection, Guid userId)
        {
            IUser user = Factory.UserService.LoadUser(connection, userId);
            return user == null || user.WatcherSettings == null ? DefaultNorneRexSettings() : user.WatcherSettings;
        }

        public INorneRexSettings SaveNorneRexSettings(ITellaLinConnection connection, Guid userId, INorneRexSettings settings)
        {
            IUser user = LoadExistingUser(connection, userId);
            user.WatcherSettings = settings;
            return Factory.UserService.SaveUser(connection, user).WatcherSettings;
        }

        /// <summary>The profile settings; new users get the rights to edit their own times by default.</summary>
        public ITpProfileSettings LoadTpProfileSettings(ITellaLinConnection connection)
        {
            // Only the first row is read. On an empty table the default grants UserRights.Edit,
            // and that stub is returned without being saved.
            using (ObjectMapper mapper = CreateMapper(connection))
                return mapper.Select(typeof(TpProfileSettingsStub), null).Cast<ITpProfileSettings>().FirstOrDefault()
                       ?? new TpProfileSettingsStub { DefaultUserRights = UserRights.Edit };
        }

        public ITpProfileSettings SaveTpProfileSettings(ITellaLinConnection connection, ITpProfileSettings settings)
        {
            // The argument is turned into the stub type the mapper stores, and that stub, not the
            // argument, is what the method returns.
            TpProfileSettingsStub stub = settings.Clone<TpProfileSettingsStub, ITpProfileSettings>();
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                // Deleting without a filter before saving keeps a single row per database, so the
                // FirstOrDefault in the load finds this one.
                mapper.Delete(typeof(TpProfileSettingsStub), null);
                mapper.Save(stub);
            }
            return stub;
        }

        public ITpProjectSettings LoadTpProjectSettings(ITellaLinConnection connection)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
                return mapper.Select(typeof(TpProjectSettingsStub), null).Cast<ITpProjectSettings>().FirstOrDefault()
                       ?? new TpProjectSettingsStub();
        }

        public ITpProjectSettings SaveTpProjectSettings(ITellaLinConnection connection, ITpProjectSettings settings)
        {
            TpProjectSettingsStub stub = settings.Clone<TpProjectSettingsStub, ITpProjectSettings>();
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                mapper.Delete(typeof(TpProjectSettingsStub), null);
                mapper.Save(stub);
            }
            return stub;
        }

        /// <summary>
        /// A row for the user and tip name means the tip is hidden. For example, after HideTip(c,
        /// u, "x") this returns false for u and "x", but still true for other users.
        /// </summary>
        public bool IsTipAllowedToShow(ITellaLinConnection connection, Guid userId, string tipName)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
                return mapper.Select(typeof(HiddenTipStub), new { UserId = userId, TipName = tipName }).Count == 0;
        }

        public void HideTip(ITellaLinConnection connection, Guid userId, string tipName)
        {
            // Checking first keeps one row per user and tip, so a second call saves nothing; the
            // check and the save each open their own mapper.
            if (!IsTipAllowedToShow(connection, userId, tipName))
                return;
            using (ObjectMapper mapper = CreateMapper(connection))
                mapper.Save(new HiddenTipStub { UserId = userId, TipName = tipName });
        }

        public INorneRexSettings DefaultNorneRexSettings()
        {
            // A new object is built on each call, so a caller can change it without affecting
            // later defaults. Rounding is to 1 minute with a 1-minute minimum entry, the tooltip
            // shows for 5 seconds, and opacity is 100 percent.
            return new NorneRexSettingsStub
                {
                    ShowDialogAfterLogon = true,
                    Precision = TpPrecision.Minute,
                    RoundPrecisionInMinutes = 1,
                    MinimumTimeEntrySize = TimeSpan.FromMinutes(1),
                    ToolTip = TpToolTip.ShowOnMouseOver,
                    ToolTipVisibleInSeconds = 5,
                    OpaquenesInPercent = 100
                };
        }

        public ITpClientSettings DefaultTpClientSettings()
        {
            return new TpClientSettingsStub
                {
                    ViewingSystem = ViewingSystem.System60,
                    ShowWeekends = true,
                    ShowHolidays = true,
                    ShowBreaks = true
                };
        }

        /// <summary>
        /// Used by both saves, so a settings change only ever modifies a user that LoadUser found;
        /// the exception carries the id as text.
        /// </summary>
        private static IUser LoadExistingUser(ITellaLinConnection connection, Guid userId)
        {
            IUser user = Factory.UserService.LoadUser(connection, userId);
            if (user == null)
                throw new TellaLin.Interfaces.UserService.UserNotFoundException(userId.ToString());
            return user;
        }
    }
}
