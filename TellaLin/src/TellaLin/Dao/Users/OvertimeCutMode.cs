/*
 * Two modes for cutting overtime, monthly or cumulative; IUser and ISummary each carry one.
 */
namespace TellaLin.Dao.Users
{
    public enum OvertimeCutMode
    {
        Monthly = 0,
        Cumulative = 1
    }
}
