/*
 * Copies only a user's id, save-as name and logon name into the profile clients get.
 */
using TellaLin.Dao.Users;
using TellaLin.SyncService.Dto;

namespace TellaLin.SyncService.Mappings {
    public static class UserProfileMapping {
        public static UserProfileDto ToUserProfileDto(IUser source) {
            return new UserProfileDto { Id = source.Id, SaveAsName = source.SaveAsName, LogonName = source.LogonName };
        }
    }
}
