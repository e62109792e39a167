/*
 * Serializable settings entity holding the UserRights value assigned by default, stored and
 * returned without checks.
 */
using System;
using TellaLin.Dao.Core;
using TellaLin.Dao.Users;

namespace TellaLin.Dao.Settings
{
    [Serializable]
    public class TpProfileSettingsStub : EntityStub, ITpProfileSettings
    {
        public TpProfileSettingsStub() { }

        private UserRights defaultUserRights;
       
        public UserRights DefaultUserRights
        {
            get { return defaultUserRights; }
            set { defaultUserRights = value; }
        }
    }
}
