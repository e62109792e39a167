/*
 * Implements live recording on the business layer's TimeEntryLoggingService, for Identity.Id, the
 * user the caller acts for, who may differ from the user who logged on. Each operation runs inside
 * Call with one permission and copies its results out of the delegate through locals. The changing
 * operations reload the active entry after the change, and start and end also reload today's
 * entries, so the client gets the stored state in the same answer. The two active entry saves
 * share SaveActive and differ in the permission they need and in what their change delegate sets.
 */
using System;
using TellaLin.Business;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.TimeEntryLoggingService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Dao.Projects;
using TellaLin.Dao.TimeEntries;
using TellaLin.Interfaces.Core;

namespace TellaLin.Core.Services.TimeEntryLoggingService
{
    /// <summary>
    /// Live recording for the identity: start, break, end, cancel, the session's lock, his recording settings and the
    /// context a recording client shows. Changing the times of the running entry takes the right to manage time entries.
    /// </summary>
    public class TimeEntryLoggingService : TpServiceBase, ITimeEntryLoggingService
    {
        public ActiveTimeEntryDto GetActiveTimeEntry(out TpFault fault, TpAuthentication authentication)
        {
            ActiveTimeEntryDto result = null;
            // Needs only CAN_LOGON, which View rights grant, so a user whose licence faults keeps
            // it.
            fault = Call(authentication, CAN_LOGON, () => result = ActiveTimeEntry());
            return result;
        }

        public ActiveTimeEntryDto StartWorkTimeLogging(out TpFault fault, out TimeEntryDto[] todayEntries, TpAuthentication authentication, Guid projectId, Guid taskId, string description)
        {
            // Out parameters cannot be used inside a lambda, so the delegate fills locals that are
            // copied out afterwards; on a fault they stay null.
            ActiveTimeEntryDto result = null;
            TimeEntryDto[] today = null;
            fault = Call(authentication, CAN_LOGON, () =>
            {
                // The entry and today's list are read only after this business call, so both show
                // its effect.
                Factory.TimeEntryLoggingService.StartWorkTimeLogging(Connection, Identity.Id, projectId, taskId, description);
                result = ActiveTimeEntry();
                today = TodayEntries();
            });
            todayEntries = today;
            return result;
        }

        public ActiveTimeEntryDto StartBreakTimeLogging(out TpFault fault, TpAuthentication authentication)
        {
            ActiveTimeEntryDto result = null;
            fault = Call(authentication, CAN_LOGON, () =>
            {
                Factory.TimeEntryLoggingService.StartBreakTimeLogging(Connection, Identity.Id);
                result = ActiveTimeEntry();
            });
            return result;
        }

        public ActiveTimeEntryDto EndLogging(out TpFault fault, out TimeSpan? committedWorkTime, out TimeEntryDto[] todayEntries, TpAuthentication authentication)
        {
            ActiveTimeEntryDto result = null;
            TimeSpan? committed = null;
            TimeEntryDto[] today = null;
            fault = Call(authentication, CAN_LOGON, () =>
            {
                // committed takes the work time the business layer reports; the running entry and
                // today's entries are read again afterwards.
                Factory.TimeEntryLoggingService.EndLogging(Connection, Identity.Id, out committed);
                result = ActiveTimeEntry();
                today = TodayEntries();
            });
            committedWorkTime = committed;
            todayEntries = today;
            return result;
        }

        public TpFault CancelLogging(TpAuthentication authentication)
        {
            return Call(authentication, CAN_LOGON, () => Factory.TimeEntryLoggingService.CancelLogging(Connection, Identity.Id));
        }

        public TpFault LockSession(TpAuthentication authentication)
        {
            return Call(authentication, CAN_LOGON, () => Factory.TimeEntryLoggingService.LockSesssion(Connection, Identity.Id));
        }

        public ActiveTimeEntryDto UnlockSession(out TpFault fault, TpAuthentication authentication)
        {
            ActiveTimeEntryDto result = null;
            // Converts the entry that UnlockSession returns instead of loading the active entry
            // again.
            fault = Call(authentication, CAN_LOGON, () => result = Factory.TimeEntryLoggingService.UnlockSession(Connection, Identity.Id).ToActiveTimeEntryDto());
            return result;
        }

        public TpFault SaveLoggingSettings(TpAuthentication authentication, LoggingSettingsDto settingsDto)
        {
            return Call(authentication, LOGGING_SETTINGS, () =>
            {
                // The stored settings are loaded and changed by ApplyTo rather than replaced, then
                // saved for the identity; LOGGING_SETTINGS is already granted with View rights.
                var settings = Factory.ConfigurationProvider.LoadNorneRexSettings(Connection, Identity.Id);
                settingsDto.ApplyTo(settings);
                Factory.ConfigurationProvider.SaveNorneRexSettings(Connection, Identity.Id, settings);
            });
        }

        public TimeEntryDto CreateNewTimeEntry(out TpFault fault, TpAuthentication authentication, DateTime date)
        {
            TimeEntryDto result = null;
            fault = Call(authentication, TIME_ENTRIES_MANAGE, () =>
            {
                result = Factory.TimeEntryLoggingService.CreateNewTimeEntry(Connection, Identity.Id, date).ToTimeEntryDto();
                // Needs TIME_ENTRIES_MANAGE; IsNew is set on the DTO after the conversion,
                // overriding whatever the conversion produced.
                result.IsNew = true;
            });
            return result;
        }

        /// <summary>The running entry, today's entries, the projects and common tasks to record on, the settings, and the last used project and task.</summary>
        public LoggingContextDto GetLoggingContext(out TpFault fault, TpAuthentication authentication)
        {
            LoggingContextDto result = null;
            fault = Call(authentication, CAN_LOGON, () =>
            {
                // Loaded first, so a user with no last used project gets null proposed ids instead
                // of an exception in the initializer.
                ILastUsedProject lastUsed = Factory.ProjectService.GetLastProjectUsedByUser(Connection, Identity.Id);
                // The project list is searched with a default ProjectSearchStub and Identity.Id,
                // and the settings are the identity's stored ones.
                result = new LoggingContextDto
                    {
                        ActiveTimeEntry = ActiveTimeEntry(),
                        TodayEntries = TodayEntries(),
                        ActiveProjects = Factory.ProjectService.SearchAuthorizedProjects(Connection, new ProjectSearchStub(), Identity.Id).ToDtos<IProject, ProjectService.Dto.ProjectDto>(),
                        CommonTasks = Factory.ProjectService.GetCommonTasks(Connection).ToDtos<ITask, ProjectService.Dto.TaskDto>(),
                        Settings = Factory.ConfigurationProvider.LoadNorneRexSettings(Connection, Identity.Id).ToLoggingSettingsDto(),
                        ProposedProjectId = lastUsed == null ? (Guid?)null : lastUsed.ProjectId,
                        ProposedTaskId = lastUsed == null ? (Guid?)null : lastUsed.TaskId
                    };
            });
            return result;
        }

        /// <summary>Changes the running entry: its project, task, text, start and break.</summary>
        public ActiveTimeEntryDto ValidateAndSaveActiveTimeEntry(out TpFault fault, TpAuthentication authentication, ActiveTimeEntryDto activeTimeEntry)
        {
            ActiveTimeEntryDto result = null;
            // Needs TIME_ENTRIES_MANAGE because this change delegate also writes the start and
            // BreakTime100.
            fault = Call(authentication, TIME_ENTRIES_MANAGE, () => result = SaveActive(activeTimeEntry.ProjectId, activeTimeEntry.TaskId, activeTimeEntry.Description, active =>
            {
                active.LogonTime = activeTimeEntry.LogonTime;
                active.BreakTime100 = activeTimeEntry.BreakTime;
            }));
            return result;
        }

        /// <summary>Changes the project, task and text of the running entry.</summary>
        public ActiveTimeEntryDto ValidateAndSaveRestrictedActiveTimeEntry(out TpFault fault, TpAuthentication authentication, TimeEntryRestrictedSaveDto activeTimeEntry)
        {
            ActiveTimeEntryDto result = null;
            // Only CAN_LOGON is needed here, since the empty change delegate leaves the start and
            // the break as stored.
            fault = Call(authentication, CAN_LOGON, () => result = SaveActive(activeTimeEntry.ProjectId, activeTimeEntry.TaskId, activeTimeEntry.Description, active => { }));
            return result;
        }

        private ActiveTimeEntryDto SaveActive(Guid projectId, Guid taskId, string description, Action<IActiveTimeEntry> change)
        {
            // Only the identity's running entry can be changed; with none running, the
            // NotAllowedFunctionException comes back through Call as the fault.
            IActiveTimeEntry active = Factory.TimeEntryLoggingService.LoadActiveTimeEntry(Connection, Identity.Id);
            if (active == null)
            {
                throw new NotAllowedFunctionException();
            }

            // Project, task and text are set before change runs, so the delegate sees them and
            // could still overwrite them before the save.
            active.ProjectId = projectId;
            active.TaskId = taskId;
            active.Description = description;
            change(active);
            Factory.TimeEntryLoggingService.SaveActiveTimeEntry(Connection, active);
            // Returns a fresh load rather than the edited object, so the answer shows what was
            // stored.
            return ActiveTimeEntry();
        }

        private ActiveTimeEntryDto ActiveTimeEntry()
        {
            return Factory.TimeEntryLoggingService.LoadActiveTimeEntry(Connection, Identity.Id).ToActiveTimeEntryDto();
        }

        private TimeEntryDto[] TodayEntries()
        {
            // Both bounds are DateTime.Today, midnight of the server's local date; how that
            // one-day range is matched is left to SearchTimeEntries.
            return Factory.TimeEntryService.SearchTimeEntries(Connection, new TimeEntryFilterStub
                {
                    UserId = Identity.Id,
                    LogonTime = DateTime.Today,
                    LogoffTime = DateTime.Today
                }).ToDtos<ITimeEntry, TimeEntryDto>();
        }
    }
}
