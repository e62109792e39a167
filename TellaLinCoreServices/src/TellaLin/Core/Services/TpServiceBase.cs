/*
 * Derived services reach data through Call or Authenticate. Authenticate resolves, in this order,
 * the database connection, the user and password, the licence and permissions, and the identity,
 * and returns the first fault it meets. On success it stores Connection, LogonUser, Identity and
 * Permissions on the instance and sets the thread's principal. Call then runs the delegate, which
 * reads that state, and turns any exception into a logged TpFault. Because this state lives on the
 * instance and is overwritten by each authentication, it describes the call that authenticated
 * last.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using TellaLin.Business;
using TellaLin.Business.Client;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Dao;
using TellaLin.Dao.Licensing;
using TellaLin.Dao.Security;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.Core;
using TellaLin.Interfaces.LicensingService;
using TellaLin.UIDataModel.Settings;

namespace TellaLin.Core.Services
{
    /// <summary>
    /// Base of the in-process services: authenticates the caller (TpAuthentication) against the default database,
    /// checks his licence, computes his permissions from his rights and runs the call with the permission it needs.
    /// Every call answers with its fault (null where it succeeded): TpAuthenticationFault for a refused logon,
    /// TpLicenseFault where the licence does not hold and the downgraded rights lack the permission, else a TpFault.
    /// </summary>
    public abstract class TpServiceBase
    {
        /// <summary>
        /// Each operation names one of these, and Authenticate looks it up in the set that
        /// PermissionsOf builds.
        /// </summary>
        public const string CAN_LOGON = "core@logon";
        public const string CAN_SWITCH_IDENTITY = "core@switchIdentity";
        public const string LOGGING_SETTINGS = "logging@settings";
        public const string PROJECTS_ACCESS = "projects@access";
        public const string PROJECTS_MANAGE = "projects@manage";
        public const string PROJECTS_UPLOAD = "projects@upload";
        public const string PROJECTS_DOWNLOAD = "projects@download";
        public const string COMMON_TASKS_ACCESS = "commonTasks@access";
        public const string COMMON_TASKS_MANAGE = "commonTasks@manage";
        public const string TIME_ENTRIES_MANAGE = "timeEntries@manage";
        public const string TIME_ENTRIES_UPLOAD = "timeEntries@upload";
        public const string TIME_ENTRIES_DOWNLOAD = "timeEntries@download";
        public const string SYNC_ACCESS = "sync@access";
        public const string ALLOWED_TO_SYNC = "sync@allowedToSync";
        public const string CAN_CHOOSE_PROFILE = "sync@chooseProfile";

        /// <summary>The permissions each level of rights adds to those of the level below.</summary>
        private static readonly Dictionary<UserRights, string[]> permissionsByRights = new Dictionary<UserRights, string[]>
            {
                { UserRights.View, new[] { CAN_LOGON, LOGGING_SETTINGS, PROJECTS_ACCESS, COMMON_TASKS_ACCESS } },
                { UserRights.Edit, new[] { TIME_ENTRIES_MANAGE, TIME_ENTRIES_UPLOAD, TIME_ENTRIES_DOWNLOAD, SYNC_ACCESS, ALLOWED_TO_SYNC } },
                { UserRights.Full, new[] { PROJECTS_MANAGE, PROJECTS_UPLOAD, PROJECTS_DOWNLOAD, COMMON_TASKS_MANAGE } },
                { UserRights.Admin, new[] { CAN_SWITCH_IDENTITY, CAN_CHOOSE_PROFILE } }
            };

        /// <summary>The authenticated call's connection, its user (who logged on) and the identity he acts for.</summary>
        protected ITellaLinConnection Connection { get; private set; }

        /// <summary>
        /// The user who logged on; connection.CurrentUserId is set from him, not from the identity.
        /// </summary>
        protected IUser LogonUser { get; private set; }

        /// <summary>
        /// Equals LogonUser unless the caller asked to act for another user and holds
        /// CAN_SWITCH_IDENTITY.
        /// </summary>
        protected IUser Identity { get; private set; }

        /// <summary>
        /// Built by PermissionsOf from the user's rights, or from View when the licence faults.
        /// </summary>
        protected HashSet<string> Permissions { get; private set; }

        /// <summary>The licence fault of the last authentication, null where the licence holds.</summary>
        protected TpLicenseFault LicenseFault { get; private set; }

        /// <summary>
        /// Unions the arrays of every key that compares less than or equal to rights, in a new set
        /// each time. If View orders below Edit, for example, Edit yields View's four permissions
        /// plus its own five, nine in all. Given View itself, the set always holds at least View's
        /// own four.
        /// </summary>
        public static HashSet<string> PermissionsOf(UserRights rights)
        {
            return new HashSet<string>(permissionsByRights.Where(p => p.Key <= rights).SelectMany(p => p.Value));
        }

        /// <summary>Authenticates the caller and runs the call if he has the permission; the call's exception becomes its fault.</summary>
        protected TpFault Call(TpAuthentication authentication, string permission, Action call)
        {
            // A refused authentication skips the delegate entirely and returns its fault.
            TpFault fault = Authenticate(authentication, permission);
            if (fault != null)
            {
                return fault;
            }

            try
            {
                call();
                return null;
            }
            catch (Exception ex)
            {
                // GetType() logs the concrete derived service, not this base class.
                ClientFactory.TechLogService.LogException(GetType(), ex);
                return new TpFault(ex);
            }
        }

        protected TpFault Authenticate(TpAuthentication authentication, string permission)
        {
            // Cleared first, so a failed authentication leaves Connection null, which
            // TpSyncService passes to SyncJob along with the fault.
            Connection = null;
            LicenseFault = null;
            try
            {
                if (!string.IsNullOrEmpty(authentication.Culture))
                {
                    // An unknown culture name makes CultureInfo throw, which the catch below
                    // returns as a TpFault.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(authentication.Culture);
                }

                ITellaLinConnection connection = ClientFactory.TpClientGuiProvider.GetDefaultConnection();
                // A missing or empty default connection is reported before any user lookup.
                if (connection == null || connection.IsEmpty)
                {
                    return new TpAuthenticationFault(AuthenticationFailure.DatabaseConnectionFailed);
                }

                Guid userId = Factory.UserService.EvaluateUserId(connection, authentication.TpUser);
                // Guid.Empty from EvaluateUserId means no user goes by that name.
                if (userId == Guid.Empty)
                {
                    return new TpAuthenticationFault(AuthenticationFailure.UserNotFound);
                }

                IUser user = Factory.UserService.LoadUser(connection, userId);
                // Fails only when the hashes differ and they are not both empty; null and empty
                // count alike. So a stored empty hash with no hash sent passes, while a stored
                // hash with none sent gives PasswordRequired.
                if (user.Md5PassHash != authentication.TpHashedPwd
                    && (!string.IsNullOrEmpty(user.Md5PassHash) || !string.IsNullOrEmpty(authentication.TpHashedPwd)))
                {
                    return new TpAuthenticationFault(string.IsNullOrEmpty(authentication.TpHashedPwd)
                        ? AuthenticationFailure.PasswordRequired
                        : AuthenticationFailure.IncorrectPassword);
                }

                // An empty AppKey falls back to TpProducts.ApplicationKey.
                LicenseFault = CheckLicense(connection, user, string.IsNullOrEmpty(authentication.AppKey) ? TpProducts.ApplicationKey : authentication.AppKey);
                // With a licence fault, the rights drop to View whatever the user holds, and the
                // identity check below uses this reduced set too.
                HashSet<string> permissions = PermissionsOf(LicenseFault == null ? user.Rights : UserRights.View);

                IUser identity = user;
                // Switching happens only for a non-empty Identity that differs from TpUser by
                // ordinal string comparison; naming oneself keeps the logon user.
                if (!string.IsNullOrEmpty(authentication.Identity) && authentication.Identity != authentication.TpUser)
                {
                    // Checked before the call's own permission, so a refused switch answers
                    // AuthenticationRequired even where the permission is held.
                    if (!permissions.Contains(CAN_SWITCH_IDENTITY))
                    {
                        return new TpAuthenticationFault(AuthenticationFailure.AuthenticationRequired);
                    }

                    Guid identityId = Factory.UserService.EvaluateUserId(connection, authentication.Identity);
                    if (identityId == Guid.Empty)
                    {
                        return new TpAuthenticationFault(AuthenticationFailure.IdentityUserNotFound);
                    }

                    identity = Factory.UserService.LoadUser(connection, identityId);
                }

                if (!permissions.Contains(permission))
                {
                    // The cast gives both operands of ?? the type TpFault; without a licence
                    // fault, the refusal is a NotAllowedFunctionException.
                    return (TpFault)LicenseFault ?? new TpFault(new NotAllowedFunctionException());
                }

                // Set only after every check has passed, so a failed authentication touches
                // neither the connection nor the principal.
                connection.CurrentUserId = user.Id;
                // The principal carries the logon user and his permissions, with the identity as
                // its identity.
                Thread.CurrentPrincipal = new TellaLinPrincipal(user, permissions, new TellaLinIdentity(identity));
                Connection = connection;
                LogonUser = user;
                Identity = identity;
                Permissions = permissions;
                return null;
            }
            catch (Exception ex)
            {
                ClientFactory.TechLogService.LogException(GetType(), ex);
                return new TpFault(ex);
            }
        }

        /// <summary>
        /// The licence states of TellaLinHelper.CheckLicense: a fresh database registers the user (his trial starts),
        /// an expired trial or licence and a user without a licence get a TpLicenseFault (rights downgraded).
        /// </summary>
        private static TpLicenseFault CheckLicense(ITellaLinConnection connection, IUser user, string appKey)
        {
            // Users without rights skip the licence check and get no licence fault.
            if (user.Rights == UserRights.None)
            {
                return null;
            }

            try
            {
                ILicensingService licensingService = Factory.GetTpClientLicensingService(appKey);
                int daysLeft;
                switch (licensingService.GetLicensingState(connection, user.Id, out daysLeft))
                {
                    case LicensingState.FreshlyInstalled:
                        licensingService.RegisterUsers(connection, new List<Guid> { user.Id });
                        return null;
                    case LicensingState.RegisteredForTrial:
                        return new TpLicenseFault(LicensingState.TrialDayLimitExceeded, new LicenseExpiredException());
                    case LicensingState.RegisteredNoMore:
                        return new TpLicenseFault(LicensingState.LicenseExpired, new LicenseExpiredException());
                    case LicensingState.UnlicensedUser:
                        return new TpLicenseFault(LicensingState.NoUserAvailable, new NoUserLicenseLeftException(user.LogonName));
                    // Any other state passes without a licence fault.
                    default:
                        return null;
                }
            }
            catch (LicenseExpiredException ex)
            {
                // Only these three exception types become licence faults; any other reaches
                // Authenticate's catch and ends as a plain TpFault.
                return new TpLicenseFault(LicensingState.TrialDayLimitExceeded, ex);
            }
            catch (NoUserLicenseLeftException ex)
            {
                return new TpLicenseFault(LicensingState.NoUserAvailable, ex);
            }
            catch (ApplicationLicenseException ex)
            {
                return new TpLicenseFault(LicensingState.LicenseNotValid, ex);
            }
        }
    }
}
