/*
 * Declares a settings entity whose one value is the default UserRights level.
 */
using TellaLin.Dao.Core;
using TellaLin.Dao.Users;

namespace TellaLin.Dao.Settings
{
    public interface ITpProfileSettings : IEntity
    {
        UserRights DefaultUserRights { get; set; }
    }
}
