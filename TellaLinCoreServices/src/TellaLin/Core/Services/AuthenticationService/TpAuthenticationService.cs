using System.Linq;
using TellaLin.Business;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Dao.Users;

namespace TellaLin.Core.Services.AuthenticationService
{
    public class TpAuthenticationService : TpServiceBase, ITpAuthenticationService
    {
        /// <summary>
        /// The user's permissions; where his licence does not hold they are those of viewing rights and the fault is
        /// the TpLicenseFault.
        /// </summary>
        public string[] ValidateAuthentication(out TpFault fault, TpAuthentication authentication)
        {
            fault = Authenticate(authentication, CAN_LOGON);
            if (fault != null)
            {
                return null;
            }

            fault = LicenseFault;
            return Permissions.ToArray();
        }

        /// <summary>The profiles the user may act for: all with the right to switch identity, else his own.</summary>
        public UserProfileDto[] GetCoveredUserProfiles(out TpFault fault, TpAuthentication authentication)
        {
            UserProfileDto[] result = null;
            fault = Call(authentication, CAN_LOGON, () => result = Permissions.Contains(CAN_SWITCH_IDENTITY)
                ? AuthorizedUsers()
                : new[] { LogonUser.ToUserProfileDto() });
            return result;
        }

        /// <summary>The profiles entitled to log on (users with rights), which a shared recording place may offer.</summary>
        public UserProfileDto[] GetEntitledUserProfiles(out TpFault fault, TpAuthentication authentication)
        {
            UserProfileDto[] result = null;
            fault = Call(authentication, CAN_LOGON, () => result = AuthorizedUsers());
            return result;
        }

        private UserProfileDto[] AuthorizedUsers()
        {
            return Factory.UserService.SearchAuthorizedUsers(Connection, new UserSearchStub()).Select(MappingDefinitions.ToUserProfileDto).ToArray();
        }
    }
}
