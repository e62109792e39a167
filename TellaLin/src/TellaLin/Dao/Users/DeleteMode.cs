namespace TellaLin.Dao.Users
{
    public enum DeleteMode
    {
        Physical = 0,
        Logical = 1,
        HardDelete = Physical,
        // The user is withdrawn while his time entries stay
        DeleteWithTimeEntries = Logical
    }
}
