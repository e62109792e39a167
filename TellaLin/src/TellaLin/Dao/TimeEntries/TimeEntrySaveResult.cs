/*
 * Outcomes of saving a time entry; ValidationError shares 1 with BreakEnforced, so the two can't
 * be told apart.
 */
namespace TellaLin.Dao.TimeEntries
{
    public enum TimeEntrySaveResult
    {
        NotSaved = -1, 
        Ok = 0,
        BreakEnforced = 1,
        EmptyBreakEntry = 2,
        ValidationError = BreakEnforced
    }
}
