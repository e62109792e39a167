/*
 * Checks and stores time entries and, after each change, recalculates the monthly summary of every
 * user and month the entry touches. A save runs Validate (entry rules, project time limits, locked
 * months), then Store, which raises the break to the work model's minimum, derives WorkTime100 and
 * DurationAsDay and saves a clone, then CalculateSummaries for the new and the previous months. A
 * series becomes one entry per working day before the same steps. Searches load through the
 * mapper, filter in memory and pass through Enrich for project and task names and colours.
 * ApplyTimeEntries imports entries into another user, remapping their project and task ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrilaVia.Data;
using PrilaVia.Utils;
using TellaLin.Dao;
using TellaLin.Dao.Projects;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.SyncService;
using TellaLin.Interfaces.SyncService.Exceptions;
using TellaLin.Interfaces.TimeEntryService;

namespace TellaLin.Business
{
    /// <summary>
    /// Time entries: validation against the rules of the work model, projects and locked summaries, series,
    /// ranges and searches. Work and driving time are booked by the clock, the other kinds (absences) by the day.
    /// </summary>
    public class TimeEntryService : BusinessServiceBase, ITimeEntryService, ITimeEntrySyncService
    {
        /// <summary>
        /// Longest description in characters; longer ones throw in Validate.
        /// </summary>
        private const int MAX_DESCRIPTION_LENGTH = 4000;
        /// <summary>
        /// Absences may span at most 55 days between first and last date: from January 1 to
        /// February 25 passes, to February 26 throws.
        /// </summary>
        private const int MAX_RANGE_DAYS = 56;

        private static bool IsTimeBased(ITimeEntry entry)
        {
            // Only work and driving time are booked by the clock; every other kind counts as an
            // absence.
            return entry.Usage == TimeEntryType.WorkTime || entry.Usage == TimeEntryType.DrivingTime;
        }

        private static IWorkday Workday(ITellaLinConnection connection, ITimeEntry entry)
        {
            // The work model of the entry's start day; may be null.
            return Factory.WorkModelService.GetWorkDayModel(connection, entry.UserId, entry.LogonTime.Date);
        }

        /// <summary>
        /// Fills in an entry without end the begin (where the entry has only a date), end and break of its
        /// day in the work model, and works out the net work time and the part of the day it covers.
        /// </summary>
        public ITimeEntry CalcWorktime(ITellaLinConnection connection, ITimeEntry timeEntry)
        {
            IWorkday workday = Workday(connection, timeEntry);
            // Only an entry without an end is filled from the model; Compute runs in any case.
            if (timeEntry.LogoffTime == DateTime.MinValue && workday != null)
                Fill(timeEntry, workday);
            Compute(timeEntry, workday);
            return timeEntry;
        }

        private static void Fill(ITimeEntry entry, IWorkday workday)
        {
            // A start at midnight means only a date was given, so it gets the model's begin of
            // work.
            if (entry.LogonTime.TimeOfDay == TimeSpan.Zero)
                entry.LogonTime = entry.LogonTime.Date + workday.BeginOfWork.TimeOfDay;
            // The gross length is the model's time frame where one is defined, else its work time
            // in hours: begin 08:00, end 16:30 gives 8.5 hours and an end of 16:30.
            double gross = workday.IsTimeFrameDefined ? (workday.EndOfWork - workday.BeginOfWork).TotalHours : workday.WorkTime;
            entry.LogoffTime = entry.LogonTime.AddHours(gross);
            // The break is the model's, or none.
            entry.BreakTime100 = workday.IsBreakDefined ? workday.BreakTime : 0;
        }

        private static void Compute(ITimeEntry entry, IWorkday workday)
        {
            // Net work time never goes below zero.
            entry.WorkTime100 = Math.Max(0, entry.Duration100 - entry.BreakTime100);
            double estimated = workday == null ? 0 : workday.EstimatedWorkTime;
            // Multi-day entries count their days; otherwise the share of the estimated day, capped
            // at one: 4 hours against an estimate of 8 gives 0.5. Without an estimate it is 0.
            entry.DurationAsDay = entry.Days > 1 ? entry.Days : estimated > 0 ? Math.Min(1, entry.WorkTime100 / estimated) : 0;
        }

        public ITimeEntry SaveTimeEntry(ITellaLinConnection connection, ITimeEntry timeEntry, out TimeEntrySaveResult result)
        {
            return SaveTimeEntry(connection, timeEntry, true, out result);
        }

        public ITimeEntry SaveTimeEntry(ITellaLinConnection connection, ITimeEntry timeEntry, bool calculateSummary, out TimeEntrySaveResult result)
        {
            result = TimeEntrySaveResult.NotSaved;
            IWorkday workday = Workday(connection, timeEntry);
            Validate(connection, timeEntry, false, workday);
            // The stored version is loaded before saving so that the months it covered are known.
            TimeEntryStub old = Load(connection, timeEntry.Id);
            // An entry moved out of a locked month is refused too, not only one moved into it.
            if (old != null)
                CheckLocked(connection, old);
            TimeEntryStub stub;
            using (ObjectMapper mapper = CreateMapper(connection))
                result = Store(mapper, timeEntry, workday, out stub) ? TimeEntrySaveResult.BreakEnforced : TimeEntrySaveResult.Ok;
            if (calculateSummary)
                CalculateSummaries(connection, old == null ? new[] { timeEntry } : new[] { timeEntry, old });
            return stub;
        }

        /// <summary>Enforces the break of the work model, works out the totals and stores the entry.</summary>
        private static bool Store(ObjectMapper mapper, ITimeEntry entry, IWorkday workday, out TimeEntryStub stub)
        {
            // The break is enforced before Compute so that net work time uses the raised break.
            bool breakEnforced = EnforceBreak(entry, workday);
            Compute(entry, workday);
            Audit(entry);
            // The clone is stored and returned; the caller's object is only marked as no longer
            // new.
            stub = entry.Clone<TimeEntryStub, ITimeEntry>();
            mapper.Save(stub);
            entry.IsNew = false;
            return breakEnforced;
        }

        /// <summary>Raises the break to the one the work model demands for the entry's duration.</summary>
        private static bool EnforceBreak(ITimeEntry entry, IWorkday workday)
        {
            // Absences and days without a model keep their break.
            if (!IsTimeBased(entry) || workday == null)
                return false;
            double duration = entry.Duration100, required = 0;
            // The extended threshold is checked first and wins; a threshold of zero is off. With a
            // break of 0.5 hours above 6 and 0.75 above 9, a 7 hour entry with 0.25 hours of break
            // is raised to 0.5, and a 10 hour entry to 0.75.
            if (workday.IsExtendedBreakDefined && workday.ForceExtendedBreakAbove > 0 && duration >= workday.ForceExtendedBreakAbove)
                required = workday.ExtendedBreakTime;
            else if (workday.IsBreakDefined && workday.ForceBreakAbove > 0 && duration >= workday.ForceBreakAbove)
                required = workday.BreakTime;
            // A break already long enough is kept; the break is only raised, never lowered.
            if (entry.BreakTime100 >= required)
                return false;
            entry.BreakTime100 = required;
            return true;
        }

        /// <summary>Books every workday (bank holidays left out) from the entry's first to its last day with the day's work time.</summary>
        public void SaveTimeEntrySeries(ITellaLinConnection connection, ITimeEntry entry, out TimeEntrySaveResult result)
        {
            result = TimeEntrySaveResult.NotSaved;
            // The whole span is checked as a series first, which skips the single-entry rules and
            // checks the span length and locked months.
            Validate(connection, entry, true, null);
            Dictionary<DateTime, IWorkday> workdays = Factory.WorkModelService.GetWorkDayModels(connection, entry.UserId, entry.LogonTime.Date, entry.LogoffTime.Date);
            Dictionary<ITimeEntry, IWorkday> days = new Dictionary<ITimeEntry, IWorkday>();
            for (DateTime date = entry.LogonTime.Date; date <= entry.LogoffTime.Date; date = date.AddDays(1))
            {
                IWorkday workday;
                // Days missing from the batch lookup are asked for one by one.
                if (!workdays.TryGetValue(date, out workday))
                    workday = Factory.WorkModelService.GetWorkDayModel(connection, entry.UserId, date);
                // Days without a model, days off and bank holidays are skipped.
                if (workday == null || !workday.HasToWork || Factory.HolidayService.IsBankHoliday(connection, entry.UserId, date))
                    continue;
                ITimeEntry day = new TimeEntryStub
                    {
                        UserId = entry.UserId,
                        ProjectId = entry.ProjectId,
                        TaskId = entry.TaskId,
                        Description = entry.Description,
                        Usage = entry.Usage,
                        IsPaid = entry.IsPaid,
                        LogonTime = date + entry.LogonTime.TimeOfDay
                    };
                Fill(day, workday);
                // Every day is validated before any is stored, so one failing day stores nothing.
                Validate(connection, day, false, workday);
                days.Add(day, workday);
            }
            // Any day whose break was raised turns the result into BreakEnforced.
            result = TimeEntrySaveResult.Ok;
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                foreach (KeyValuePair<ITimeEntry, IWorkday> day in days)
                {
                    TimeEntryStub stub;
                    if (Store(mapper, day.Key, day.Value, out stub))
                        result = TimeEntrySaveResult.BreakEnforced;
                }
            }
            CalculateSummaries(connection, days.Keys);
        }

        public ITimeEntry CreateNewTimeEntry(ITellaLinConnection connection, Guid userId, DateTime baseDate)
        {
            TimeEntryStub entry = new TimeEntryStub
                {
                    UserId = userId,
                    LogonTime = baseDate,
                    Usage = TimeEntryType.WorkTime,
                    ProjectId = Factory.ProjectService.GetDefaultProjectId(connection)
                };
            // A date without time starts at the model's begin of work and gets its end and break.
            return CalcWorktime(connection, entry);
        }

        public ITimeEntry LoadTimeEntry(ITellaLinConnection connection, Guid timeEntryId)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
                return Enrich(mapper, mapper.Select(typeof(TimeEntryStub), new { Id = timeEntryId }).Cast<TimeEntryStub>()).FirstOrDefault();
        }

        /// <summary>
        /// The raw stored row without names or colours, or null.
        /// </summary>
        private TimeEntryStub Load(ITellaLinConnection connection, Guid timeEntryId)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
                return mapper.Select(typeof(TimeEntryStub), new { Id = timeEntryId }).Cast<TimeEntryStub>().FirstOrDefault();
        }

        /// <summary>Fills in the names and colours of the entries' projects and tasks.</summary>
        private static List<ITimeEntry> Enrich(ObjectMapper mapper, IEnumerable<TimeEntryStub> entries)
        {
            // All projects are loaded once per call and matched by id.
            Dictionary<Guid, ProjectStub> projects = mapper.Select(typeof(ProjectStub), null).Cast<ProjectStub>().ToDictionary(p => p.Id);
            Dictionary<Guid, string> tasks = ProjectService.TaskNames(projects.Values);
            List<ITimeEntry> result = new List<ITimeEntry>();
            foreach (TimeEntryStub entry in entries)
            {
                ProjectStub project;
                // Entries of an unknown project keep the name and colours they had.
                if (projects.TryGetValue(entry.ProjectId, out project))
                {
                    entry.ProjectName = project.ProjectName;
                    entry.TextColor = project.TextColor;
                    entry.BackgroundColor = project.BackgroundColor;
                }
                string taskName;
                // The task name is cleared when the task is unknown.
                entry.TaskName = tasks.TryGetValue(entry.TaskId, out taskName) ? taskName : null;
                result.Add(entry);
            }
            return result;
        }

        public void DeleteTimeEntry(ITellaLinConnection connection, Guid timeEntryId)
        {
            DeleteTimeEntries(connection, new List<Guid> { timeEntryId });
        }

        public void DeleteTimeEntries(ITellaLinConnection connection, List<Guid> items)
        {
            // Unknown ids are skipped.
            List<TimeEntryStub> entries = items.Select(id => Load(connection, id)).Where(e => e != null).ToList();
            // Every entry is checked before any is deleted, so one locked month stops the whole
            // deletion.
            foreach (TimeEntryStub entry in entries)
                CheckLocked(connection, entry);
            using (ObjectMapper mapper = CreateMapper(connection))
                foreach (TimeEntryStub entry in entries)
                    mapper.Delete(typeof(TimeEntryStub), new { entry.Id });
            // The months of the deleted entries are recalculated.
            CalculateSummaries(connection, entries);
        }

        /// <summary>The entries of the filter's users, projects, tasks and payment whose day lies in the filter's dates.</summary>
        public List<ITimeEntry> SearchTimeEntries(ITellaLinConnection connection, ITimeEntryFilter filterCriteria)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                ITimeEntryFilter filter = filterCriteria;
                // With a user id only that user's rows are loaded; without one, all rows are
                // loaded.
                IEnumerable<TimeEntryStub> entries = mapper.Select(typeof(TimeEntryStub), filter.UserId == Guid.Empty ? null : (object)new { filter.UserId })
                    .Cast<TimeEntryStub>();
                // A list filter applies only when its flag is on and it names at least one id;
                // empty, it restricts nothing.
                HashSet<Guid> users = new HashSet<Guid>(filter.FilterUsers ? filter.FilteredUsers.Select(u => u.Id) : new Guid[0]);
                HashSet<Guid> projects = new HashSet<Guid>(filter.FilterProjects ? filter.FilteredProjects.Select(p => p.Id) : new Guid[0]);
                HashSet<Guid> tasks = new HashSet<Guid>(filter.FilterTasks ? filter.FilteredTasks.Select(t => t.Id) : new Guid[0]);
                if (users.Count > 0)
                    entries = entries.Where(e => users.Contains(e.UserId));
                // A single project id and a project list both apply when set, so an entry must
                // match each.
                if (filter.ProjectId != Guid.Empty)
                    entries = entries.Where(e => e.ProjectId == filter.ProjectId);
                if (projects.Count > 0)
                    entries = entries.Where(e => projects.Contains(e.ProjectId));
                if (filter.TaskId != Guid.Empty)
                    entries = entries.Where(e => e.TaskId == filter.TaskId);
                if (tasks.Count > 0)
                    entries = entries.Where(e => tasks.Contains(e.TaskId));
                // Only the entry's start day counts, and both bounds are inclusive: an entry
                // starting on the last filter day is in even if it ends later.
                if (filter.LogonTime != DateTime.MinValue)
                    entries = entries.Where(e => e.LogonTime.Date >= filter.LogonTime.Date);
                if (filter.LogoffTime != DateTime.MinValue)
                    entries = entries.Where(e => e.LogonTime.Date <= filter.LogoffTime.Date);
                // Paid entries or unpaid ones; SearchAllEntries leaves both.
                if (filter.Payment != TimeEntrySearchPayment.SearchAllEntries)
                    entries = entries.Where(e => e.IsPaid == (filter.Payment == TimeEntrySearchPayment.PaidEntries));
                // Sorted by user and start before the names are filled in.
                return Enrich(mapper, entries.OrderBy(e => e.UserId).ThenBy(e => e.LogonTime).ToList());
            }
        }

        public List<ITimeEntryRangeProjection> GetTimeEntryRange(ITellaLinConnection connection, ITimeEntryFilter filterCriteria)
        {
            return Ranges(SearchTimeEntries(connection, filterCriteria));
        }

        private static List<ITimeEntryRangeProjection> Ranges(IEnumerable<ITimeEntry> entries)
        {
            // One range per user: the earliest start and the latest end among that user's entries.
            return entries.GroupBy(e => e.UserId).Select(g => (ITimeEntryRangeProjection)new TimeEntryRangeProjectionStub
                {
                    UserId = g.Key,
                    LogonTime = g.Min(e => e.LogonTime),
                    LogoffTime = g.Max(e => e.LogoffTime)
                }).ToList();
        }

        public void GetTimeEntryRange(ITellaLinConnection connection, Guid userId, out DateTime? firstEntry, out DateTime? lastEntry)
        {
            // The filter names only the user, so there is at most one range; with no entries both
            // results are null.
            ITimeEntryRangeProjection range = GetTimeEntryRange(connection, new TimeEntryFilterStub { UserId = userId }).FirstOrDefault();
            firstEntry = range == null ? (DateTime?)null : range.LogonTime;
            lastEntry = range == null ? (DateTime?)null : range.LogoffTime;
        }

        public List<ITimeEntryRangeProjection> GetFirstLogonTimePerUser(ITellaLinConnection connection, List<Guid> timeEntryIds)
        {
            // Unknown ids are skipped; the ranges cover only the listed entries.
            return Ranges(timeEntryIds.Select(id => Load(connection, id)).Where(e => e != null));
        }

        public void ValidateTimeEntry(ITellaLinConnection connection, ITimeEntry timeEntryToValidate, bool entrySeries)
        {
            // A series is checked without a work model, as in SaveTimeEntrySeries.
            Validate(connection, timeEntryToValidate, entrySeries, entrySeries ? null : Workday(connection, timeEntryToValidate));
        }

        /// <summary>Throws where the entry (or, for a series, its whole span) breaks a rule.</summary>
        private void Validate(ITellaLinConnection connection, ITimeEntry entry, bool series, IWorkday workday)
        {
            bool timeBased = IsTimeBased(entry);
            // Clock-based entries need a project; absences may have none.
            if (timeBased && entry.ProjectId == Guid.Empty)
                throw new ProjectIsRequiredException();
            if (entry.Description != null && entry.Description.Length > MAX_DESCRIPTION_LENGTH)
                throw new DescriptionIsTooLongException();
            if (entry.LogoffTime < entry.LogonTime)
                throw new StartIsLaterThanEndException();
            // Zero-length entries are refused as well as reversed ones.
            if (entry.LogoffTime == entry.LogonTime)
                throw new StartAndEndAreTheSameException();
            if (!timeBased && (entry.LogoffTime.Date - entry.LogonTime.Date).Days >= MAX_RANGE_DAYS)
                throw new TimeEntryRangeTooLongException();
            // Single-entry rules; a series checks them per day after filling each day in.
            if (!series)
            {
                if (entry.BreakTime100 > entry.Duration100)
                    throw new BreakTimeIsLongerThanDurationException();
                // A clock-based entry may be 24 hours at most; one from 23:00 to 01:00 the next
                // day is 2 hours and passes.
                if (timeBased && entry.Duration100 > 24)
                    throw new SingleTimeEntryTooLongException();
                // Absences need a model for the day that marks it as a working day.
                if (!timeBased && (workday == null || !workday.HasToWork))
                    throw new DayIsntAWorkdayException();
                double? maxWorkingTime = MaxWorkingTime(connection, entry);
                // A null limit makes the comparison false, so with no project or no limit nothing
                // is checked; the limit applies to net work time.
                if (timeBased && maxWorkingTime > 0 && entry.Duration100 - entry.BreakTime100 > maxWorkingTime)
                    throw new EntryLongerThanMaxWorktimeException();
            }
            // Runs last, for both single entries and series.
            CheckLocked(connection, entry);
        }

        /// <summary>The most a single entry may book on its project: the user's own limit, else the project's.</summary>
        private static double? MaxWorkingTime(ITellaLinConnection connection, ITimeEntry entry)
        {
            // No project means no limit.
            IProject project = entry.ProjectId == Guid.Empty ? null : Factory.ProjectService.LoadProject(connection, entry.ProjectId);
            if (project == null)
                return null;
            IProjectUserRelation relation = project.UserRelations == null ? null : project.UserRelations.FirstOrDefault(r => r.UserId == entry.UserId);
            // The user's own limit on the project, when set, takes precedence over the project's.
            return relation != null && relation.MaxWorkingTime.HasValue ? relation.MaxWorkingTime : project.MaxWorkingTime;
        }

        private static IEnumerable<DateTime> Months(ITimeEntry entry)
        {
            // The later of start and end bounds the loop, so a reversed entry still yields its
            // start month.
            DateTime last = entry.LogoffTime > entry.LogonTime ? entry.LogoffTime : entry.LogonTime;
            // The first day of each month from the start's month on: January 30 to February 2
            // yields January 1 and February 1.
            for (DateTime month = TimeHelper.FirstDateInMonth(entry.LogonTime); month <= last; month = month.AddMonths(1))
                yield return month;
        }

        private static void CheckLocked(ITellaLinConnection connection, ITimeEntry entry)
        {
            // The first locked month of the entry throws.
            foreach (DateTime month in Months(entry))
                if (Factory.SummaryService.IsSummaryLocked(connection, entry.UserId, month.Month, month.Year))
                    throw new SummaryIsLockedException(month);
        }

        private static void CalculateSummaries(ITellaLinConnection connection, IEnumerable<ITimeEntry> entries)
        {
            // Anonymous types compare by value, so each user and month is recalculated once
            // however many entries share it.
            foreach (var month in entries.SelectMany(e => Months(e).Select(m => new { e.UserId, Month = m })).Distinct().ToList())
                Factory.SummaryService.CalculateSummary(connection, month.UserId, month.Month.Month, month.Month.Year);
        }

        public bool CheckTimeEntryOverlapping(ITellaLinConnection connection, ITimeEntry entryToCheckOverlapping)
        {
            ITimeEntry entry = entryToCheckOverlapping;
            // Only the user's other clock-based entries count; the comparison is strict, so 08:00
            // to 12:00 and 12:00 to 13:00 do not overlap.
            using (ObjectMapper mapper = CreateMapper(connection))
                return mapper.Select(typeof(TimeEntryStub), new { entry.UserId }).Cast<TimeEntryStub>().Any(
                    e => e.Id != entry.Id && IsTimeBased(e) && e.LogonTime < entry.LogoffTime && entry.LogonTime < e.LogoffTime);
        }

        public void MarkTimeEntries(ITellaLinConnection connection, List<Guid> timeEntryIds, bool paid)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                // Unknown ids match no rows; the list is built before saving starts.
                foreach (TimeEntryStub entry in timeEntryIds.SelectMany(id => mapper.Select(typeof(TimeEntryStub), new { Id = id }).Cast<TimeEntryStub>()).ToList())
                {
                    // Only the paid flag changes; rows are saved straight through the mapper
                    // rather than through SaveTimeEntry.
                    entry.IsPaid = paid;
                    Audit(entry);
                    mapper.Save(entry);
                }
            }
        }

        /// <summary>Copies the entries to the user, the earliest one's day moved to the base date and the others alike.</summary>
        public void CopyEntries(ITellaLinConnection connection, Guid userId, List<ITimeEntry> entriesToCopy, DateTime baseDate)
        {
            // A null or empty list copies nothing.
            if (entriesToCopy == null || entriesToCopy.Count == 0)
                return;
            // The shift is in whole days: entries on March 3 and March 5 copied to March 10 land
            // on March 10 and March 12, keeping their times of day.
            TimeSpan shift = baseDate.Date - entriesToCopy.Min(e => e.LogonTime.Date);
            foreach (ITimeEntry entry in entriesToCopy)
            {
                TimeEntryStub copy = entry.Clone<TimeEntryStub, ITimeEntry>();
                // A new id makes each copy a new row instead of overwriting the source.
                copy.Id = Guid.NewGuid();
                copy.IsNew = true;
                copy.UserId = userId;
                copy.LogonTime += shift;
                copy.LogoffTime += shift;
                TimeEntrySaveResult result;
                // Each copy goes through the full save with validation and summaries, so the first
                // failure stops the rest with earlier copies kept.
                SaveTimeEntry(connection, copy, out result);
            }
        }

        /// <summary>A virtual entry of break time filling the gap between two entries.</summary>
        public ITimeEntry CreateBreakTimeDummy(ITimeEntry nearestEntry, ITimeEntry timeEntry)
        {
            // The entry starting first decides the gap: it runs from that entry's end to the
            // other's start; equal starts treat the nearest entry as first.
            bool nearestFirst = nearestEntry.LogonTime <= timeEntry.LogonTime;
            TimeEntryStub dummy = new TimeEntryStub
                {
                    UserId = timeEntry.UserId,
                    ProjectId = timeEntry.ProjectId,
                    LogonTime = nearestFirst ? nearestEntry.LogoffTime : timeEntry.LogoffTime,
                    LogoffTime = nearestFirst ? timeEntry.LogonTime : nearestEntry.LogonTime,
                    Usage = TimeEntryType.WorkTime,
                    IsVirtual = true
                };
            // The whole gap is break, so net work time is zero; overlapping entries give a
            // negative length, which becomes a break of zero.
            dummy.BreakTime100 = Math.Max(0, dummy.Duration100);
            return dummy;
        }

        /// <summary>The first workday from the base date on that is no bank holiday and has no entry of the user yet.</summary>
        public DateTime GetNextFreeWorkday(ITellaLinConnection connection, Guid userId, DateTime baseDate, out IWorkday workday)
        {
            HashSet<DateTime> used;
            using (ObjectMapper mapper = CreateMapper(connection))
                used = new HashSet<DateTime>(mapper.Select(typeof(TimeEntryStub), new { UserId = userId }).Cast<TimeEntryStub>().Select(e => e.LogonTime.Date));
            DateTime date = baseDate.Date;
            // Up to 366 days from the base date itself are tried.
            for (int day = 0; day < 366; day++, date = date.AddDays(1))
            {
                // The out value is assigned on every pass, so it matches the day returned.
                workday = Factory.WorkModelService.GetWorkDayModel(connection, userId, date);
                if (workday != null && workday.HasToWork && !used.Contains(date) && !Factory.HolidayService.IsBankHoliday(connection, userId, date))
                    return date;
            }
            // With no free day found, the base date and its model are returned.
            workday = Factory.WorkModelService.GetWorkDayModel(connection, userId, baseDate.Date);
            return baseDate.Date;
        }

        /// <summary>
        /// Adds the given entries to the target user: their projects and tasks are applied first (see ProjectService.ApplyProjects),
        /// and the target's entries within the span of the given ones are replaced.
        /// </summary>
        public void ApplyTimeEntries(ITellaLinConnection connection, Guid targetUserId, IEnumerable<ITimeEntry> timeEntries,
                                     IEnumerable<IProject> projects, IEnumerable<ITask> commonTasks, Action<int, int> showProgressAction)
        {
            List<ITimeEntry> entries = timeEntries.ToList();
            List<IProject> projectList = (projects ?? new IProject[0]).ToList();
            List<ITask> commonList = (commonTasks ?? new ITask[0]).ToList();
            // Entries already assigned to a user by logon name are refused.
            if (entries.Any(e => !string.IsNullOrEmpty(e.LogonName)))
                throw new OnlyNonUserAssignedTimeEntriesAreValidException();
            HashSet<Guid> taskIds = new HashSet<Guid>(projectList.SelectMany(p => p.TaskList ?? new List<ITask>()).Concat(commonList).Select(t => t.Id));
            // Every project and task id of the entries must appear among the given projects and
            // common tasks; otherwise nothing is changed.
            if (entries.Any(e => (e.ProjectId != Guid.Empty && projectList.All(p => p.Id != e.ProjectId))
                                 || (e.TaskId != Guid.Empty && !taskIds.Contains(e.TaskId))))
                throw new MissingProjectOrTaskDefinitionException();

            // ApplyProjects fills these with the target ids for each given project and task id;
            // null common tasks are passed on as null.
            Dictionary<Guid, Guid> projectIdLookup, taskIdLookup;
            ((IProjectSyncService)Factory.ProjectService).ApplyProjects(connection, targetUserId, projectList, commonTasks == null ? null : commonList,
                                                                         out projectIdLookup, out taskIdLookup, null);
            // Without entries only the projects are applied.
            if (entries.Count == 0)
                return;
            // One span from the earliest start to the latest end is used for the lock check, the
            // replacement and the summaries.
            TimeEntryStub span = new TimeEntryStub { UserId = targetUserId, LogonTime = entries.Min(e => e.LogonTime), LogoffTime = entries.Max(e => e.LogoffTime) };
            // Every month in the span must be unlocked before anything is deleted.
            CheckLocked(connection, span);
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                // Every entry of the target user overlapping the span, strictly, is deleted and
                // replaced by the given ones.
                foreach (TimeEntryStub old in mapper.Select(typeof(TimeEntryStub), new { UserId = targetUserId }).Cast<TimeEntryStub>()
                             .Where(e => e.LogonTime < span.LogoffTime && e.LogoffTime > span.LogonTime).ToList())
                    mapper.Delete(typeof(TimeEntryStub), new { old.Id });
                for (int i = 0; i < entries.Count; i++)
                {
                    TimeEntryStub entry = entries[i].Clone<TimeEntryStub, ITimeEntry>();
                    // New ids keep the source entries' rows apart from the copies.
                    entry.Id = Guid.NewGuid();
                    entry.IsNew = true;
                    entry.UserId = targetUserId;
                    // Ids are translated to the target's; a clock-based entry without a project
                    // gets the default project.
                    if (entry.ProjectId != Guid.Empty)
                        entry.ProjectId = projectIdLookup[entry.ProjectId];
                    else if (IsTimeBased(entry))
                        entry.ProjectId = Factory.ProjectService.GetDefaultProjectId(connection);
                    if (entry.TaskId != Guid.Empty)
                        entry.TaskId = taskIdLookup[entry.TaskId];
                    // Only net work time is derived here; entries are stored without Validate or
                    // the break enforcement of Store.
                    entry.WorkTime100 = Math.Max(0, entry.Duration100 - entry.BreakTime100);
                    Audit(entry);
                    mapper.Save(entry);
                    // Progress is reported as entries saved so far and total after each save.
                    if (showProgressAction != null)
                        showProgressAction(i + 1, entries.Count);
                }
            }
            // The summaries of every month in the span are recalculated once at the end.
            CalculateSummaries(connection, new[] { span });
        }
    }
}
