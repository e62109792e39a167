/*
 * Authenticates each service call and reports failures through a TpFault out parameter. Every
 * public operation first runs Evaluate, which sets the thread culture, picks the default or a web
 * connection, looks up the user, checks his license and MD5 password hash, and maps his rights to
 * a fixed list of function names. On success it puts a TellaLinPrincipal on
 * Thread.CurrentPrincipal and stores the connection in the incoming message properties. Later
 * steps of the same call (IdentityId, role checks, the profile search) read that principal, so
 * they are valid only after Evaluate succeeded on the thread. TpSyncService reuses Evaluate with
 * ALLOWED_TO_SYNC as its needed right.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Globalization;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Dao.Licensing;
using TellaLin.Dao.Security;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.Core;
using TellaLin.Interfaces.LicensingService;
using TellaLin.SyncService.Mappings;
using TellaLin.UIDataModel.Settings;
using TellaLin.Xtras;
using TellaLin.Business;
using TellaLin.Business.Client;
using TellaLin.SyncService.Core;
using TellaLin.SyncService.Dto;

using TellaLinHelper = TellaLin.Xtras.TellaLinHelper;
using LicenseExpiredException = TellaLin.Interfaces.LicensingService.LicenseExpiredException;

// ReSharper disable once CheckNamespace
namespace TellaLin.SyncService.Implementation
{
    public class TpAuthenticationService : ITpAuthenticationService
    {
        /// <summary>
        /// Function names tested with IsInRole; a user's rights level selects which of them his
        /// principal holds (see the arrays below).
        /// </summary>
        protected const string ALLOWED_TO_SYNC = "sync@allowedToSync";
        protected const string CAN_CHOOSE_PROFILE = "sync@chooseProfile";
        protected const string CAN_SWITCH_IDENTITY = "core@switchIdentity";

        protected const string CAN_LOGON = "core@logon";

        private readonly ITellaLinConnection defaultConnection;

        /// <summary>
        /// Only the admin list holds CAN_CHOOSE_PROFILE and CAN_SWITCH_IDENTITY, so only ADMIN
        /// users may act for another identity or list every profile.
        /// </summary>
        private readonly string[] importantAdminRights =
            { CAN_LOGON, ALLOWED_TO_SYNC, CAN_CHOOSE_PROFILE, CAN_SWITCH_IDENTITY };

        /// <summary>
        /// Full and edit rights grant the same two functions; view rights grant only logon, so a
        /// viewer asking to sync is refused with NotAllowedFunctionException.
        /// </summary>
        private readonly string[] importantFullRights = { CAN_LOGON, ALLOWED_TO_SYNC };
        private readonly string[] importantEditRights = { CAN_LOGON, ALLOWED_TO_SYNC };
        private readonly string[] importantViewRights = { CAN_LOGON };

        /// <summary>
        /// The default connection is read once per instance; when it is null, every call without a
        /// WebId fails with NoDatabaseConnection.
        /// </summary>
        public TpAuthenticationService()
        {
            this.defaultConnection = ClientFactory.TpClientGuiProvider.GetDefaultConnection();
            TellaLinHelper.InitializeWpfClient();
        }

        /// <summary>
        /// The id of the identity the call acts for: the switched identity where one was given,
        /// else the logged-on user. The cast throws unless Evaluate has set a TellaLinPrincipal on
        /// this thread.
        /// </summary>
        protected Guid IdentityId
        {
            get { return ((TellaLinIdentity)Thread.CurrentPrincipal.Identity).UserId; }
        }

        /// <summary>
        /// Returns the logged-on user's function names, or null with the fault when he may not log
        /// on. ToList hands out a copy, so callers can't alter the shared rights arrays.
        /// </summary>
        public List<string> EvaluateAllowedFunctions(out TpFault fault, TpAuthentication authentication)
        {
            TpFault authXFault;
            Evaluate(authentication, out authXFault, CAN_LOGON);
            if (authXFault != null)
            {
                fault = authXFault;
                return null;
            }

            fault = null;
            TellaLinPrincipal principal = (TellaLinPrincipal)Thread.CurrentPrincipal;
            return principal.LogonUserFunctions.ToList();
        }

        /// <summary>
        /// Probes with no password: true only when Evaluate refuses with PasswordRequired, which it
        /// does only after the user was found and holds CAN_LOGON. An unprotected account returns
        /// false with no fault; other failures return false with their fault. The caller's
        /// authentication object loses its hash.
        /// </summary>
        public bool IsAccountPasswordProtected(out TpFault fault, TpAuthentication authentication)
        {
            authentication.TpHashedPwd = null;
            Evaluate(authentication, out fault, CAN_LOGON);
            TpAuthenticationFault authXFault = fault as TpAuthenticationFault;
            if (authXFault != null && authXFault.Failure == AuthenticationFailure.PasswordRequired)
            {
                fault = null;
                return true;
            }

            return false;
        }

        /// <summary>
        /// True with a null fault only when the user is authenticated and may log on.
        /// </summary>
        public bool ValidateAuthentication(out TpFault fault, TpAuthentication authentication)
        {
            TpFault authXFault;
            Evaluate(authentication, out authXFault, CAN_LOGON);
            fault = authXFault;
            return fault == null;
        }

        /// <summary>
        /// Only the fault tells the outcome: null when the user holds requiredFunction.
        /// </summary>
        public void ValidateFunctionAccess(out TpFault fault, TpAuthentication authentication, string requiredFunction)
        {
            TpFault authXFault;
            Evaluate(authentication, out authXFault, requiredFunction);
            fault = authXFault;
        }

        /// <summary>
        /// Users with CAN_SWITCH_IDENTITY get every authorized user to choose from; all others get
        /// only their own profile. On failure the result stays null and the fault says why.
        /// </summary>
        public List<UserProfileDto> GetUseableUserProfiles(out TpFault fault, TpAuthentication authentication)
        {
            TpFault authXFault;
            ITellaLinConnection connection = Evaluate(authentication, out authXFault);
            if (authXFault != null)
            {
                fault = authXFault;
                return null;
            }

            List<UserProfileDto> result = null;
            fault = ExecuteSafeCall(() =>
            {
                // Reads the principal Evaluate set; the own profile is the logged-on user's, whose
                // id Evaluate stored on the connection, not the switched identity's.
                if (Thread.CurrentPrincipal.IsInRole(CAN_SWITCH_IDENTITY))
                {
                    var userList = Factory.UserService.SearchAuthorizedUsers(connection, new UserSearchStub());
                    result = userList.Select(u => UserProfileMapping.ToUserProfileDto(u)).ToList();
                }
                else
                {
                    IUser user = Factory.UserService.LoadUser(connection, connection.CurrentUserId);
                    UserProfileDto profile = UserProfileMapping.ToUserProfileDto(user);
                    result = new List<UserProfileDto>() { profile };
                }
            });

            return result;
        }

        #region Evaluation

        /// <summary>
        /// Steps run in a fixed order and the first failure wins: culture, cached connection,
        /// database connection, user lookup, license, password, identity switch, needed right.
        /// Exceptions inside the main try become an UnexpectedException fault.
        /// </summary>
        protected ITellaLinConnection Evaluate(TpAuthentication authentication, out TpFault fault, string neededRight = CAN_LOGON)
        {
            try
            {
                // An unknown culture name throws ArgumentException, reported as
                // UnexpectedException before any database work.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(authentication.Culture);
            }
            catch (ArgumentException ex)
            {
                Factory.TechLogService.LogException(GetType(), ex);
                fault = new TpAuthenticationFault(AuthenticationFailure.UnexpectedException);
                return null;
            }

            // A connection stored under "Connection" by an earlier Evaluate in the same incoming
            // message skips authentication; only the needed right is checked against the principal
            // already set.
            object connection;
            if (OperationContext.Current.IncomingMessageProperties.TryGetValue("Connection", out connection) &&
                connection is ITellaLinConnection && Thread.CurrentPrincipal is TellaLinPrincipal)
            {
                if (Thread.CurrentPrincipal.IsInRole(neededRight))
                {
                    fault = null;
                    return (ITellaLinConnection)connection;
                }
                fault = new TpFault(new NotAllowedFunctionException());
                return null;
            }

            try
            {
                ITellaLinConnection aConnection;
                // Without a WebId the hosted default database is used; with one, the web provider
                // authorizes the request by its own id and hash.
                if (string.IsNullOrEmpty(authentication.WebId))
                {
                    aConnection = defaultConnection;
                    if (aConnection == null)
                    {
                        fault = new TpAuthenticationFault(AuthenticationFailure.NoDatabaseConnection);
                        return null;
                    }
                }
                else
                {
                    aConnection = Factory.WebServiceProvider.AuthorizeWebRequest(authentication.WebId,
                        authentication.WebHashedPwd);
                    if (aConnection == null)
                    {
                        fault = new TpAuthenticationFault(AuthenticationFailure.NoRemoteConnection);
                        return null;
                    }
                }

                Guid userId = Factory.UserService.EvaluateUserId(aConnection, authentication.TpUser);
                if (userId == Guid.Empty)
                {
                    fault = new TpAuthenticationFault(AuthenticationFailure.UserProfileNotFound);
                    return null;
                }

                IUser loggedOnUser = Factory.UserService.LoadUser(aConnection, userId);

                // A failed license check downgrades the user to VIEW_TIMES before his rights are
                // listed, so he keeps only CAN_LOGON, and licenseException then explains a later
                // refusal. E.g. an edit user whose license period is over, asking for
                // ALLOWED_TO_SYNC, gets TpFault(LicenseExpiredException) instead of
                // NotAllowedFunctionException.
                LocalizedException licenseException;
                if (!CheckLicense(aConnection, loggedOnUser, out licenseException))
                {
                    loggedOnUser.Rights = UserRights.VIEW_TIMES;
                }

                IEnumerable<string> rightList = EvaluateAllowedFunctions(loggedOnUser.Rights);

                // Two empty hashes count as equal: null against "" passes, while a stored hash
                // against a null one fails. The needed right is checked before the password
                // outcome, so a user lacking it gets the right's fault, not PasswordRequired or
                // IncorrectPassword.
                if (loggedOnUser.Md5PassHash != authentication.TpHashedPwd && (!string.IsNullOrEmpty(loggedOnUser.Md5PassHash) || !string.IsNullOrEmpty(authentication.TpHashedPwd)))
                {
                    Factory.UserService.InvalidateUser(aConnection, loggedOnUser.Id);
                    if (!rightList.Contains(neededRight))
                    {
                        fault = new TpFault(licenseException ?? new NotAllowedFunctionException());
                        return null;
                    }

                    // A missing hash means PasswordRequired, which IsAccountPasswordProtected
                    // looks for; a wrong one means IncorrectPassword.
                    fault = string.IsNullOrEmpty(authentication.TpHashedPwd)
                        ? new TpAuthenticationFault(AuthenticationFailure.PasswordRequired)
                        : new TpAuthenticationFault(AuthenticationFailure.IncorrectPassword);
                    return null;
                }

                IUser authenticatedUser;
                // An empty Identity, or one equal to TpUser, is no switch. A switch needs
                // CAN_SWITCH_IDENTITY from the logged-on user's rights, and the principal keeps
                // his rights; the identity only names whom the call acts for.
                if (!string.IsNullOrEmpty(authentication.Identity) && authentication.Identity != authentication.TpUser)
                {
                    if (!rightList.Contains(CAN_SWITCH_IDENTITY))
                    {
                        fault = new TpAuthenticationFault(AuthenticationFailure.InsufficientRightsToSwitchIdentity);
                        return null;
                    }

                    Guid identityId = Factory.UserService.EvaluateUserId(aConnection, authentication.Identity);
                    if (identityId == Guid.Empty)
                    {
                        fault = new TpAuthenticationFault(AuthenticationFailure.IdentityProfileNotFound);
                        return null;
                    }

                    authenticatedUser = Factory.UserService.LoadUser(aConnection, identityId);
                }
                else
                {
                    authenticatedUser = loggedOnUser;
                }

                // The principal must be set before the role check below and before callers read
                // IdentityId or IsInRole; CurrentUserId lets GetUseableUserProfiles load the
                // logged-on user.
                TellaLinPrincipal principal = new TellaLinPrincipal(loggedOnUser, rightList,
                    new TellaLinIdentity(authenticatedUser));
                Thread.CurrentPrincipal = principal;
                aConnection.CurrentUserId = loggedOnUser.Id;

                // Stored even when the needed right is missing, so a later Evaluate in this
                // message repeats only the role check.
                OperationContext.Current.IncomingMessageProperties.Add("Connection", aConnection);

                if (!principal.IsInRole(neededRight))
                {
                    fault = new TpFault(licenseException ?? new NotAllowedFunctionException());
                    return null;
                }

                fault = null;
                return aConnection;
            }
            catch (Exception ex)
            {
                Factory.TechLogService.LogException(GetType(), ex);
                fault = new TpAuthenticationFault(AuthenticationFailure.UnexpectedException);
                return null;
            }
        }

        /// <summary>
        /// True when the user needs no license (NONE rights) or counts as registered (maximum
        /// reached or already registered); other states return false. Expired periods and the
        /// caught licensing exceptions also hand the exception back for the fault; any other
        /// exception reaches Evaluate's catch.
        /// </summary>
        public bool CheckLicense(ITellaLinConnection connection, IUser user, out LocalizedException licenseException)
        {
            licenseException = null;
            if (user.Rights == UserRights.NONE)
            {
                return true;
            }

            List<Guid> userIdList = new List<Guid>();
            userIdList.Add(user.Id);

            bool result = false;
            try
            {
                ILicensingService licensingService;
                licensingService = Factory.GetTpClientLicensingService(TpProducts.ApplicationKey);

                int licensedUserCount;

                LicensingState licensingState = licensingService.GetLicensingState(connection, user.Id, out licensedUserCount);
                switch (licensingState)
                {
                    case LicensingState.LICENSE_EMPTY:
                        licensingService.RegisterUsers(connection, userIdList);
                        break;

                    case LicensingState.LICENSE_MAXIMUM_REACHED:
                    case LicensingState.LICENSE_ALLREADY_REGISTERED:
                        result = true;
                        break;

                    case LicensingState.APPLICATION_LICENSE_PERIOD_OVER:
                    case LicensingState.USER_LICENSE_PERIOD_OVER:
                        // Thrown here so the catch below records it as licenseException, like the
                        // exceptions the licensing service throws.
                        throw new LicenseExpiredException();

                    case LicensingState.LICENSE_ALLREADY_REGISTERED_NOT_MAXIMUM:
                        break;

                    default:
                        // An unknown state is logged and counts as a failed check.
                        Factory.TechLogService.LogUndefinedState(typeof(TellaLinHelper), "CheckLicense", licensingState);
                        break;

                }
            }
            catch (LicenseExpiredException ex)
            {
                licenseException = ex;
                Factory.TechLogService.LogWarning(GetType(), ex.Message);
            }
            catch (NoUserLicenseLeftException ex)
            {
                licenseException = ex;
                Factory.TechLogService.LogWarning(GetType(), ex.Message);
            }
            catch (ApplicationLicenseException ex)
            {
                licenseException = ex;
                Factory.TechLogService.LogWarning(GetType(), ex.Message);
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Maps a rights level to one of the shared arrays; an unknown level throws, which Evaluate
        /// reports as UnexpectedException.
        /// </summary>
        private IEnumerable<string> EvaluateAllowedFunctions(UserRights rights)
        {
            switch (rights)
            {
                case UserRights.NONE:
                    return new string[0];

                case UserRights.VIEW_TIMES:
                    return importantViewRights;

                case UserRights.ENTER_DELETE_TIMES:
                    return importantEditRights;

                case UserRights.PROJECTS_AND_TIMES:
                    return importantFullRights;

                case UserRights.ADMIN:
                    return importantAdminRights;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Runs the action and turns any exception into a TpFault, logged with TpSyncService as the
        /// source type; null means the action ran through.
        /// </summary>
        protected static TpFault ExecuteSafeCall(Action action)
        {
            TpFault fault = null;
            try
            {
                action();
            }
            catch (Exception ex)
            {
                fault = new TpFault(ex);
                ClientFactory.TechLogService.LogException(typeof(TpSyncService), ex);
            }

            return fault;
        }
    }
}
