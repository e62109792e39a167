namespace TellaLin.Dao.Users
{
    public enum UserRights
    {
        None = -1,
        View = 0,
        Edit = 1,
        Full = 2,
        Admin = 3,
        NoRights = -1,
        FullAccess = 2,
        Administrative = 3,
        CreateTimes = Edit,
        Clocking = Edit,
        // Downgrade targets of TpCommand and Profiles (CheckLicense, password refused): all rights withdrawn.
        All = None,
        AllRights = None,
        Nothing = None,
        // A flag of an older version, not a level: carries no rights of its own.
        HasPassword = None,
        Modify = Edit,
        Administrator = Admin,
        Administrate = Admin,
        ManageUsers = Admin,
        // Names used by TellaLinSyncService's sync service
        NONE = None,
        VIEW_TIMES = View,
        ENTER_DELETE_TIMES = Edit,
        PROJECTS_AND_TIMES = Full,
        ADMIN = Admin
    }
}
