/*
 * Picks which users a summary search covers; All, EnabledUsers and Selected reuse the three base
 * values.
 */
namespace TellaLin.Dao.Users
{
    public enum UserFiltering
    {
        CurrentUser = 0,
        AllUser = 1,
        SelfDefined = 2,
        All = AllUser,
        EnabledUsers = SelfDefined,
        Selected = SelfDefined
    }
}
