/*
 * Search criteria for time entries of one user, limited by Confidentiality and with a DeepLoad
 * switch.
 */
using System;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.TimeEntries
{
    public interface ITimeEntryFilterSearch: ISearchCriteria, IAuditEntity
    {
        Guid UserId { get; set; }
        Confidentiality Confidentiality { get; set; }
        bool DeepLoad { get; set; }
    }
}
