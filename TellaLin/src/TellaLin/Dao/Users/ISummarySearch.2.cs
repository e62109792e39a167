/*
 * Declares search criteria for summaries: a user choice with an optional list of user ids, and a
 * time frame with start and end dates for reporting. SummaryResult names three outcomes, Ok,
 * Forecast and Backcast.
 */
using System;
using System.Collections.Generic;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Users
{
    public interface ISummarySearch : ISearchCriteria, IAuditEntity
    {
        UserFiltering UserFiltering { get; set; }
        TimeFrameFiltering TimeFrameFiltering { get; set; }
        /// <summary>
        /// A list of user ids, not IUser objects as in ITimeEntryFilter.
        /// </summary>
        List<Guid> FilterUsers { get; set; }
        DateTime StartReporting { get; set; }
        DateTime EndReporting { get; set; }
    }

    public enum SummaryResult
    {
        Ok = 0,
        Forecast = 1,
        Backcast = 2
    }
}
