/*
 * Declares the criteria for listing and reporting time entries: a time frame, a paid or unpaid
 * choice, confidentiality, single ids and lists of projects, tasks and users, each list with its
 * own on or off switch. The filter also carries paging, a report title and display switches, and
 * CopyFrom takes the values of another filter.
 */
using System;
using System.Collections.Generic;
using TellaLin.Dao.Core;
using TellaLin.Dao.Projects;
using TellaLin.Dao.Users;

namespace TellaLin.Dao.TimeEntries
{
    public enum TimeEntrySearchPayment
    {
        SearchAllEntries = 0,
        PaidEntries = 1,
        NonPaidEntries = 2
    }

    /// <summary>
    /// Shares names with TimeFrameFiltering but not numbers (CurrentMonth is 3 here and 2 there),
    /// so converting between the two needs a mapping by name, not a cast.
    /// </summary>
    public enum TimeEntrySearchTimeFrame
    {
        AllEntries = 0,
        UserDefined = 1,
        CurrentWeek = 2,
        CurrentMonth = 3,
        CurrentYear = 4,
        PreviousWeek = 5,
        PreviousMonth = 6,
        PreviousYear = 7,
        Last30Days = 8,
        Last3Month = 9,
        Last6Month = 10,
        None = AllEntries,
        TimeSpan = UserDefined,
        Month = CurrentMonth,
        /// <summary>
        /// Today takes the next free number, 11, after the aliases; it is one of the few names
        /// whose number matches TimeFrameFiltering.
        /// </summary>
        Today = 11
    }

    public interface ITimeEntryFilter : IPagingContext, ISearchCriteria, IAuditEntity
    {
        DateTime LogoffTime { get; set; }
        DateTime LogonTime { get; set; }
        Confidentiality Confidentiality { get; set; }
        string ReportTitle { get; set; }
        TimeEntrySearchPayment Payment { get; set; }
        TimeEntrySearchTimeFrame TimeFrame { get; set; }
        /// <summary>
        /// Each list is paired with a bool below (FilterProjects, FilterTasks, FilterUsers).
        /// </summary>
        List<IProject> FilteredProjects { get; set; }
        List<ITask> FilteredTasks { get; set; }
        List<IUser> FilteredUsers { get; set; }
        bool FilterProjects { get; set; }
        bool FilterTasks { get; set; }
        bool FilterUsers { get; set; }

        bool ShowPublicHolidays { get; set; }
        bool ShowWeekends { get; set; }
        bool ShowBreaks { get; set; }
        Guid UserId { get; set; }
        Guid ProjectId { get; set; }
        Guid TaskId { get; set; }


        /// <summary>
        /// Takes the values of another filter into this one.
        /// </summary>
        void CopyFrom(ITimeEntryFilter filter);
    }
}
