namespace TellaLin.Dao.Users
{
    public enum DeleteMode
    {
        Physical = 0,
        Logical = 1
    }
}
