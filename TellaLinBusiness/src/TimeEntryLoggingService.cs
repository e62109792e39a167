/*
 * Keeps one live recording per user in a single ActiveTimeEntry row, whose state is read from its
 * fields: no row, stopped (LogoffTime set), on a break (BreakStartTime set and BreakEndTime before
 * it) or working. Starting, breaking, locking and ending all load that row, change it and store it
 * again through Save, which deletes any other rows of the user. Book turns a recording into a time
 * entry rounded to the user's NorneRex precision and passes it to Factory.TimeEntryService.
 * CommitLogging stops the row but keeps it; EndLogging commits and then deletes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrilaVia.Data;
using PrilaVia.Utils;
using TellaLin.Dao;
using TellaLin.Dao.Enums;
using TellaLin.Dao.Projects;
using TellaLin.Dao.Settings;
using TellaLin.Dao.TimeEntries;
using TellaLin.Interfaces.TimeEntrfyLoggingService;
using TellaLin.Interfaces.TimeEntryLoggingService;
using TellaLin.Interfaces.TimeEntryService;

namespace TellaLin.Business
{
    /// <summary>
    /// Live time recording. A user's recording is one ActiveTimeEntry row: running (work, or a break since
    /// BreakStartTime), or stopped once committed (LogoffTime set). Committing books the recorded time as a
    /// time entry, rounded as the user's NorneRex settings say.
    /// </summary>
    public class TimeEntryLoggingService : BusinessServiceBase, ITimeEntryLoggingService
    {
        public ITimeEntry CreateNewTimeEntry(ITellaLinConnection connection, Guid userId, DateTime date)
        {
            return Factory.TimeEntryService.CreateNewTimeEntry(connection, userId, date);
        }

        public TimeEntryLoggingState GetUserLoggingState(ITellaLinConnection connection, Guid userId)
        {
            // Null from LoadActiveTimeEntry reads as NoActiveEntry.
            return GetTimeEntryLoggingState(LoadActiveTimeEntry(connection, userId));
        }

        public TimeEntryLoggingState GetTimeEntryLoggingState(IActiveTimeEntry timeEntry)
        {
            if (timeEntry == null)
                return TimeEntryLoggingState.NoActiveEntry;
            // A stopped recording reads as LoggingOff whatever its break fields hold.
            if (timeEntry.LogoffTime != DateTime.MinValue)
                return TimeEntryLoggingState.LoggingOff;
            // Resuming sets BreakEndTime to the resume time and StartBreakTimeLogging resets it to
            // MinValue, so "end before start" marks a break that is still open.
            if (timeEntry.BreakStartTime != DateTime.MinValue && timeEntry.BreakEndTime < timeEntry.BreakStartTime)
                return TimeEntryLoggingState.BreakTimeLogging;
            return TimeEntryLoggingState.WorkTimeLogging;
        }

        /// <summary>
        /// Starts recording work, or resumes it after a break. Another project or task, or a break that is to be
        /// a separate entry, books the time so far and starts a new recording.
        /// </summary>
        public void StartWorkTimeLogging(ITellaLinConnection connection, Guid userId, Guid projectId, Guid taskId, string description)
        {
            // An empty project id falls back to the default project before it is compared with the
            // running one.
            if (projectId == Guid.Empty)
                projectId = Factory.ProjectService.GetDefaultProjectId(connection);
            IActiveTimeEntry active = LoadActiveTimeEntry(connection, userId);
            DateTime now = DateTime.Now;
            // False when there is no recording, so the state switch alone decides then.
            bool changed = active != null && (active.ProjectId != projectId || active.TaskId != taskId);
            switch (GetTimeEntryLoggingState(active))
            {
                case TimeEntryLoggingState.BreakTimeLogging:
                    // The work before the break is booked up to the break's start, and a fresh
                    // recording begins now; the time from BreakStartTime to now lies in neither.
                    if (changed || SeparateBreaks(connection, userId))
                    {
                        Book(connection, active, active.BreakStartTime);
                        active = null;
                    }
                    else
                    {
                        // Resuming in the same recording adds the break in hours: a break from
                        // 12:00 to 12:30 adds 0.5, and BreakEndTime set to 12:30 makes the state
                        // read as work again.
                        active.BreakTime100 += (now - active.BreakStartTime).TotalHours;
                        active.BreakEndTime = now;
                    }
                    break;
                case TimeEntryLoggingState.WorkTimeLogging:
                    // Same project and task while working: the running recording just gets the new
                    // description below.
                    if (changed)
                    {
                        Book(connection, active, now);
                        active = null;
                    }
                    break;
                default:
                    // No recording, or a stopped one, always starts a new row.
                    active = null;
                    break;
            }
            if (active == null)
                active = new ActiveTimeEntryStub { UserId = userId, LogonTime = now, Usage = TimeEntryType.WorkTime };
            active.ProjectId = projectId;
            active.TaskId = taskId;
            // A null description keeps the one already recorded.
            active.Description = description ?? active.Description;
            // Saving a new row removes the user's stopped or replaced row, since Save keeps one
            // row per user.
            Save(connection, active);
        }

        public void StartBreakTimeLogging(ITellaLinConnection connection, Guid userId)
        {
            IActiveTimeEntry active = LoadActiveTimeEntry(connection, userId);
            // Only a working recording can go on a break; any other state is ignored.
            if (GetTimeEntryLoggingState(active) != TimeEntryLoggingState.WorkTimeLogging)
                return;
            active.BreakStartTime = DateTime.Now;
            // MinValue makes BreakEndTime earlier than the start, which GetTimeEntryLoggingState
            // reads as an open break.
            active.BreakEndTime = DateTime.MinValue;
            Save(connection, active);
        }

        public void CommitLogging(ITellaLinConnection connection, Guid userId)
        {
            Commit(connection, LoadActiveTimeEntry(connection, userId));
        }

        public void EndLogging(ITellaLinConnection connection, Guid userId)
        {
            TimeSpan? committedWorkTime;
            EndLogging(connection, userId, out committedWorkTime);
        }

        public void EndLogging(ITellaLinConnection connection, Guid userId, out TimeSpan? committedWorkTime)
        {
            // Stays null when Commit books nothing: no running recording, or one shorter than a
            // second.
            committedWorkTime = null;
            IActiveTimeEntry active = LoadActiveTimeEntry(connection, userId);
            ITimeEntry booked = Commit(connection, active);
            if (booked != null)
                committedWorkTime = TimeHelper.ToTimeSpan(booked.Duration100 - booked.BreakTime100);
            // Always removes the row afterwards, even when nothing was booked.
            CancelLogging(connection, userId);
        }

        public void CancelLogging(ITellaLinConnection connection, Guid userId)
        {
            // Deletes every recording row of the user.
            using (ObjectMapper mapper = CreateMapper(connection))
                mapper.Delete(typeof(ActiveTimeEntryStub), new { UserId = userId });
        }

        /// <summary>Books a running recording up to now (a break that is to be separate up to its start) and stops it.</summary>
        private ITimeEntry Commit(ITellaLinConnection connection, IActiveTimeEntry active)
        {
            TimeEntryLoggingState state = GetTimeEntryLoggingState(active);
            // Stopped or absent recordings book nothing, so committing twice books once.
            if (state != TimeEntryLoggingState.WorkTimeLogging && state != TimeEntryLoggingState.BreakTimeLogging)
                return null;
            DateTime now = DateTime.Now, end = now;
            if (state == TimeEntryLoggingState.BreakTimeLogging)
            {
                // A separate break ends the booked work at the break's start; otherwise the open
                // break is closed now and added to the break hours.
                if (SeparateBreaks(connection, active.UserId))
                    end = active.BreakStartTime;
                else
                {
                    active.BreakTime100 += (now - active.BreakStartTime).TotalHours;
                    active.BreakEndTime = now;
                }
            }
            // Book runs before LogoffTime is set, so a too-long recording throws and stays
            // running.
            ITimeEntry booked = Book(connection, active, end);
            // Setting LogoffTime leaves the row in the LoggingOff state rather than deleting it.
            active.LogoffTime = now;
            Save(connection, active);
            return booked;
        }

        private static bool SeparateBreaks(ITellaLinConnection connection, Guid userId)
        {
            INorneRexSettings settings = Factory.ConfigurationProvider.LoadNorneRexSettings(connection, userId);
            // Without settings breaks stay inside the recording.
            return settings != null && settings.RecordBreakTimeAsSeparateEntries;
        }

        /// <summary>
        /// Saves the recording from its start to the end as a time entry, times and break rounded to the user's
        /// precision; a recording shorter than a second books nothing, one shorter than the precision books one unit.
        /// </summary>
        private static ITimeEntry Book(ITellaLinConnection connection, IActiveTimeEntry active, DateTime end)
        {
            // More than a day between start and end throws rather than booking.
            if ((end - active.LogonTime).TotalDays > 1)
                throw new RecordingTooLongException();
            // Under a second books nothing and returns null.
            if (end - active.LogonTime < TimeSpan.FromSeconds(1))
                return null;
            long unit = Precision(Factory.ConfigurationProvider.LoadNorneRexSettings(connection, active.UserId)).Ticks;
            // Start and end are rounded to the nearest unit: with a 15 minute unit, 08:07 becomes
            // 08:00 and 08:20 becomes 08:15.
            DateTime start = new DateTime(Round(active.LogonTime.Ticks, unit)), stop = new DateTime(Round(end.Ticks, unit));
            // When both round to the same point, say 08:03 and 08:06 to 08:00, the entry is
            // stretched to one unit, 08:00 to 08:15.
            if (stop <= start)
                stop = start.AddTicks(unit);
            TimeEntryStub entry = new TimeEntryStub
                {
                    UserId = active.UserId,
                    ProjectId = active.ProjectId,
                    TaskId = active.TaskId,
                    Description = active.Description,
                    Usage = active.Usage,
                    LogonTime = start,
                    LogoffTime = stop
                };
            // The break in hours is rounded to the same unit and capped at the entry's duration,
            // so it never exceeds the booked time.
            entry.BreakTime100 = Math.Min(new TimeSpan(Round(TimeHelper.ToTimeSpan(active.BreakTime100).Ticks, unit)).TotalHours, entry.Duration100);
            TimeEntrySaveResult result;
            // The save result is discarded; what is saved is returned.
            return Factory.TimeEntryService.SaveTimeEntry(connection, entry, out result);
        }

        private static long Round(long ticks, long unit)
        {
            // Integer arithmetic rounds half up: with a one minute unit 08:00:29 becomes 08:00 and
            // 08:00:30 becomes 08:01.
            return (ticks + unit / 2) / unit * unit;
        }

        /// <summary>
        /// The step recorded times are rounded to. Hundredths of an hour are a way of showing the time: the
        /// times themselves are kept to the minute.
        /// </summary>
        private static TimeSpan Precision(INorneRexSettings settings)
        {
            // Missing settings count as Undefined and fall to the one second default.
            switch (settings == null ? TpPrecision.Undefined : settings.Precision)
            {
                case TpPrecision.Minute:
                case TpPrecision.HundrendedsOfHour:
                    return TimeSpan.FromMinutes(1);
                case TpPrecision.Quarter:
                    return TimeSpan.FromMinutes(15);
                case TpPrecision.CustomRounding:
                    // A custom step below one minute, zero or negative, is raised to one minute.
                    return TimeSpan.FromMinutes(Math.Max(1, settings.RoundPrecisionInMinutes));
                default:
                    return TimeSpan.FromSeconds(1);
            }
        }

        public IActiveTimeEntry LoadActiveTimeEntry(ITellaLinConnection connection, Guid userId)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                ActiveTimeEntryStub active = mapper.Select(typeof(ActiveTimeEntryStub), new { UserId = userId }).Cast<ActiveTimeEntryStub>().FirstOrDefault();
                if (active == null)
                    return null;
                // All projects are loaded to fill in the display names of the recording's project
                // and task.
                List<ProjectStub> projects = mapper.Select(typeof(ProjectStub), null).Cast<ProjectStub>().ToList();
                Dictionary<Guid, string> tasks = ProjectService.TaskNames(projects);
                // Both names stay null when the project or task is not found.
                active.ProjectName = projects.Where(p => p.Id == active.ProjectId).Select(p => p.ProjectName).FirstOrDefault();
                active.TaskName = tasks.ContainsKey(active.TaskId) ? tasks[active.TaskId] : null;
                return active;
            }
        }

        public IActiveTimeEntry SaveActiveTimeEntry(ITellaLinConnection connection, IActiveTimeEntry timeEntry)
        {
            // A start later than the current time is rejected; Save itself does not check this.
            if (timeEntry.LogonTime > DateTime.Now)
                throw new LogonTimeIsTooFarInFutureException();
            return Save(connection, timeEntry);
        }

        /// <summary>Stores the user's one recording.</summary>
        private static IActiveTimeEntry Save(ITellaLinConnection connection, IActiveTimeEntry timeEntry)
        {
            Audit(timeEntry);
            // The clone is stored and returned; the caller's object is only marked as no longer
            // new.
            ActiveTimeEntryStub stub = timeEntry.Clone<ActiveTimeEntryStub, IActiveTimeEntry>();
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                // Every other row of the user with a different id is deleted first, keeping the
                // one-row-per-user rule.
                foreach (ActiveTimeEntryStub other in mapper.Select(typeof(ActiveTimeEntryStub), new { timeEntry.UserId }).Cast<ActiveTimeEntryStub>())
                    if (other.Id != stub.Id)
                        mapper.Delete(typeof(ActiveTimeEntryStub), new { other.Id });
                mapper.Save(stub);
            }
            timeEntry.IsNew = false;
            return stub;
        }

        public void LockSesssion(ITellaLinConnection connection, Guid userId)
        {
            IActiveTimeEntry active = LoadActiveTimeEntry(connection, userId);
            // Without a recording there is nothing to lock.
            if (active == null)
                return;
            active.LockTime = DateTime.Now;
            Save(connection, active);
        }

        public IActiveTimeEntry UnlockSession(ITellaLinConnection connection, Guid userId)
        {
            IActiveTimeEntry active = LoadActiveTimeEntry(connection, userId);
            // An unlocked or missing recording is returned unchanged without saving.
            if (active == null || active.LockTime == DateTime.MinValue)
                return active;
            active.LockTime = DateTime.MinValue;
            return Save(connection, active);
        }
    }
}
