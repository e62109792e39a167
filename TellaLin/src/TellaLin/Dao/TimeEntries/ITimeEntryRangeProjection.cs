/*
 * Carries only a user id and logon and logoff times.
 */
using System;

namespace TellaLin.Dao.TimeEntries
{
    public interface ITimeEntryRangeProjection
    {
        Guid UserId { get; set; }
        DateTime LogonTime { get; set; }
        DateTime LogoffTime { get; set; }
    }
}
