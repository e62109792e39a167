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
        Administrative = 3
    }
}
