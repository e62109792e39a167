/*
 * Holds the settings of a time entry report or search: the date range, time frame, payment and
 * confidentiality choices, project, task and user selections, and display switches. The stub
 * stores its selections as stub arrays and exposes them through the interface as lists of
 * interfaces, converting them on every get and set. TimeEntryFilterHelper holds the shared logic.
 * SetDefault runs from the constructor, SetTimeFrame runs whenever TimeFrame is assigned and
 * rewrites LogonTime and LogoffTime for each fixed frame, and Copy moves the settings from one
 * filter to another. Because assigning a fixed frame overwrites the dates, the order of
 * assignments in Copy matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrilaVia.Data.Util;
using PrilaVia.Utils;
using TellaLin.Dao.Core;
using TellaLin.Dao.Projects;
using TellaLin.Dao.Users;

namespace TellaLin.Dao.TimeEntries
{
    [Serializable]
    public class TimeEntryFilterStub : PagingContextStub, ITimeEntryFilter
    {
        private DateTime logoffTime;
        private DateTime logonTime;
        private Confidentiality confidentiality;
        private string reportTitle;
        private TimeEntrySearchPayment payment;
        private TimeEntrySearchTimeFrame timeFrame;
        private bool filterProjects;
        private bool filterUsers;
        private bool filterTasks;
        private bool showPublicHolidays;
        private bool showWeekends;
        private Guid userId;
        private Guid projectId;
        private Guid taskId;
        private bool showBreaks;

        /// <summary>
        /// The selections start as empty arrays, so a new filter holds no null selection arrays.
        /// </summary>
        private ProjectStub[] filteredProjects = new ProjectStub[0];
        private TaskStub[] filteredTasks = new TaskStub[0];
        private UserStub[] filteredUsers = new UserStub[0];

        public TimeEntryFilterStub()
        {
            // Only the dates, payment, time frame and confidentiality get defaults; the flags stay
            // false, the ids stay Guid.Empty and ReportTitle stays null.
            TimeEntryFilterHelper.SetDefault(this);
        }

        #region ITimeEntryFilter Members


        public DateTime LogoffTime
        {
            get { return logoffTime; }
            set { logoffTime = value; }
        }

        public DateTime LogonTime
        {
            get { return logonTime; }
            set { logonTime = value; }
        }

        public Confidentiality Confidentiality
        {
            get { return confidentiality; }
            set { confidentiality = value; }
        }

        public string ReportTitle
        {
            get { return reportTitle; }
            set { reportTitle = value; }
        }

        public TimeEntrySearchPayment Payment
        {
            get { return payment; }
            set { payment = value; }
        }

        public TimeEntrySearchTimeFrame TimeFrame
        {
            get { return timeFrame; }
            // SetTimeFrame first writes this filter's LogonTime and LogoffTime for a fixed frame
            // and then returns the frame for storage. Later edits to the dates do not reset the
            // stored frame, so a fixed frame can sit beside hand-edited dates.
            set { timeFrame = TimeEntryFilterHelper.SetTimeFrame(this, value); }
        }

        public TaskStub[] FilteredTasks
        {
            get { return filteredTasks; }
            set { filteredTasks = value; }
        }

        public ProjectStub[] FilteredProjects
        {
            get { return filteredProjects; }
            set { filteredProjects = value; }
        }

        public UserStub[] FilteredUsers
        {
            get { return filteredUsers; }
            set { filteredUsers = value; }
        }

        List<IProject> ITimeEntryFilter.FilteredProjects
        {
            // Each get builds a new list, so adding to or removing from the returned list leaves
            // the stored array unchanged; changes have to be written back through the setter.
            get { return new List<IProject>(new ListAdapter<IProject>(filteredProjects)); }
            // The incoming interface list is turned into ProjectStub instances by CloneCollection
            // and stored as an array; tasks and users below follow the same pattern.
            set { filteredProjects = value.CloneCollection<ProjectStub, IProject>().ToArray(); }
        }

        List<ITask> ITimeEntryFilter.FilteredTasks
        {
            get { return new List<ITask>(new ListAdapter<ITask>(filteredTasks)); }
            set { filteredTasks = value.CloneCollection<TaskStub, ITask>().ToArray(); }
        }

        List<IUser> ITimeEntryFilter.FilteredUsers
        {
            get { return new List<IUser>(new ListAdapter<IUser>(filteredUsers)); }
            set { filteredUsers = value.CloneCollection<UserStub, IUser>().ToArray(); }
        }

        public bool FilterProjects
        {
            get { return filterProjects; }
            set { filterProjects = value; }
        }

        public bool FilterTasks
        {
            get { return filterTasks; }
            set { filterTasks = value; }
        }

        public bool FilterUsers
        {
            get { return filterUsers; }
            set { filterUsers = value; }
        }

        public bool ShowPublicHolidays
        {
            get { return showPublicHolidays; }
            set { showPublicHolidays = value; }
        }

        public bool ShowWeekends
        {
            get { return showWeekends; }
            set { showWeekends = value; }
        }

        public bool ShowBreaks
        {
            get { return showBreaks; }
            set { showBreaks = value; }
        }

        public Guid UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        public Guid ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        public Guid TaskId
        {
            get { return taskId; }
            set { taskId = value; }
        }

        public void CopyFrom(ITimeEntryFilter filter)
        {
            TimeEntryFilterHelper.Copy(this, filter);
        }

        #endregion
    }

    public static class TimeEntryFilterHelper
    {
        /// <summary>
        /// Sets the filter's date range for the chosen frame as a side effect and returns the frame
        /// itself, so the caller stores the frame after the dates are written. Every case ends by
        /// jumping to UserDefined, whose only job is that return; UserDefined on its own leaves the
        /// existing dates as they are.
        /// </summary>
        public static TimeEntrySearchTimeFrame SetTimeFrame(ITimeEntryFilter filter, TimeEntrySearchTimeFrame timeFrame)
        {
            var today = DateTime.Today;

            switch (timeFrame)
            {
                case TimeEntrySearchTimeFrame.AllEntries:
                    //Reset LogonTime and LogoffTime to the Defaultvalue
                    filter.LogonTime = filter.LogoffTime = DateTime.MinValue;
                    goto case TimeEntrySearchTimeFrame.UserDefined;
                case TimeEntrySearchTimeFrame.CurrentWeek:
                    // The week runs from the Monday that TimeHelper.PreviousWeekday gives for
                    // today to the Sunday that NextWeekday finds from that Monday.
                    filter.LogonTime = TimeHelper.PreviousWeekday(DayOfWeek.Monday, today.Date);
                    filter.LogoffTime = TimeHelper.NextWeekday(DayOfWeek.Sunday, filter.LogonTime);
                    goto case TimeEntrySearchTimeFrame.UserDefined;
                case TimeEntrySearchTimeFrame.CurrentMonth:
                    filter.LogonTime = new DateTime(today.Year, today.Month, 1);
                    // Adding a month to the first and stepping back one day gives the month's last
                    // day at midnight, so a 30-day month ends on the 30th and February on the 28th
                    // or 29th.
                    filter.LogoffTime = filter.LogonTime.AddMonths(1).AddDays(-1);
                    goto case TimeEntrySearchTimeFrame.UserDefined;
                case TimeEntrySearchTimeFrame.CurrentYear:
                    filter.LogonTime = new DateTime(today.Year, 1, 1);
                    // The start of next year minus one day is the last day of this year, at
                    // midnight.
                    filter.LogoffTime = filter.LogonTime.AddYears(1).AddDays(-1);
                    goto case TimeEntrySearchTimeFrame.UserDefined;
                case TimeEntrySearchTimeFrame.PreviousWeek:
                    // Moving today back seven days before looking for Monday gives the week before
                    // the current one.
                    filter.LogonTime = TimeHelper.PreviousWeekday(DayOfWeek.Monday, today.Date.AddDays(-7));
                    filter.LogoffTime = TimeHelper.NextWeekday(DayOfWeek.Sunday, filter.LogonTime);
                    goto case TimeEntrySearchTimeFrame.UserDefined;
                case TimeEntrySearchTimeFrame.PreviousMonth:
                    // AddMonths(-1) on the first of the month crosses the year boundary, so in
                    // January this gives December 1 of the previous year.
                    filter.LogonTime = new DateTime(today.Year, today.Month, 1).AddMonths(-1);
                    filter.LogoffTime = filter.LogonTime.AddMonths(1).AddDays(-1);
                    goto case TimeEntrySearchTimeFrame.UserDefined;
                case TimeEntrySearchTimeFrame.PreviousYear:
                    filter.LogonTime = new DateTime(today.Year, 1, 1).AddYears(-1);
                    filter.LogoffTime = filter.LogonTime.AddYears(1).AddDays(-1);
                    goto case TimeEntrySearchTimeFrame.UserDefined;
                case TimeEntrySearchTimeFrame.Last30Days:
                    // Rolling ranges end at midnight today, because DateTime.Today has no time of
                    // day. Last3Month and Last6Month use AddMonths, which clamps to the target
                    // month's last day when today's day number does not exist there; for example,
                    // the 31st minus three months can land on the 28th, 29th or 30th.
                    filter.LogonTime = today.AddDays(-30);
                    filter.LogoffTime = today;
                    goto case TimeEntrySearchTimeFrame.UserDefined;
                case TimeEntrySearchTimeFrame.Last3Month:
                    filter.LogonTime = today.AddMonths(-3);
                    filter.LogoffTime = today;
                    goto case TimeEntrySearchTimeFrame.UserDefined;
                case TimeEntrySearchTimeFrame.Today:
                    // Both bounds are midnight today, which makes a single-day range.
                    filter.LogonTime = filter.LogoffTime = today;
                    goto case TimeEntrySearchTimeFrame.UserDefined;
                case TimeEntrySearchTimeFrame.Last6Month:
                    filter.LogonTime = today.AddMonths(-6);
                    filter.LogoffTime = today;
                    goto case TimeEntrySearchTimeFrame.UserDefined;
                case TimeEntrySearchTimeFrame.UserDefined:
                    return timeFrame;
                default:
                    // Any value without a case here throws, for example an integer cast to the
                    // enum.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Copies the eighteen settings below from one filter onto another. The selection lists
        /// pass through their interface form, so a stub target rebuilds its arrays through
        /// CloneCollection.
        /// </summary>
        public static void Copy(ITimeEntryFilter target, ITimeEntryFilter from)
        {
            target.Confidentiality = from.Confidentiality;
            target.ReportTitle = from.ReportTitle;
            target.LogoffTime = from.LogoffTime;
            target.LogonTime = from.LogonTime;
            target.Payment = from.Payment;
            // TimeFrame is assigned after the dates. On a stub target, a fixed frame recomputes
            // LogonTime and LogoffTime from today and replaces the copied dates, while UserDefined
            // keeps them.
            target.TimeFrame = from.TimeFrame;
            target.FilterProjects = from.FilterProjects;
            target.FilteredProjects = from.FilteredProjects;
            target.FilterTasks = from.FilterTasks;
            target.FilteredTasks = from.FilteredTasks;
            target.FilterUsers = from.FilterUsers;
            target.FilteredUsers = from.FilteredUsers;
            target.ShowPublicHolidays = from.ShowPublicHolidays;
            target.ShowWeekends = from.ShowWeekends;
            target.ShowBreaks = from.ShowBreaks;
            target.UserId = from.UserId;
            target.ProjectId = from.ProjectId;
            target.TaskId = from.TaskId;
        }

        /// <summary>
        /// Both dates get DateTime.MinValue, the same value AllEntries writes. TimeFrame is set
        /// after them as UserDefined, so on a stub these dates stay as written.
        /// </summary>
        public static void SetDefault(ITimeEntryFilter filter)
        {
            filter.LogoffTime = DateTime.MinValue;
            filter.LogonTime = DateTime.MinValue;
            filter.Payment = TimeEntrySearchPayment.SearchAllEntries;
            filter.TimeFrame = TimeEntrySearchTimeFrame.UserDefined;
            filter.Confidentiality = Confidentiality.Private;
        }
    }
}
