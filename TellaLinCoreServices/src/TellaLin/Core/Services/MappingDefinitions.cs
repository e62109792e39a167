/*
 * Configures the mapper between business interfaces and service DTOs in Init, and exposes each map
 * as an extension method that the services call. Read paths turn business objects into DTOs, and
 * save paths turn DTOs into business stubs; the project maps reuse the task conversions for their
 * task lists. The Map-based conversions depend on the maps Init creates, while the profile
 * conversions and ApplyTo copy fields by hand.
 */
using System.Collections.Generic;
using System.Linq;
using PrilaVia.Utils.Mapping;
using TellaLin.Business;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.LicensingService.Dto;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Core.Services.SyncService.Dto;
using TellaLin.Core.Services.TimeEntryLoggingService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Dao.Licensing;
using TellaLin.Dao.Projects;
using TellaLin.Dao.Settings;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;

namespace TellaLin.Core.Services
{
    /// <summary>
    /// The maps between the services' DTOs and the business layer's Dao stubs, made once by the programs that host
    /// the services (Init), and the conversions the services call.
    /// </summary>
    public static class MappingDefinitions
    {
        public static void Init()
        {
            // Task names travel as TaskName on the wire and as Description in the business layer;
            // the reverse map below swaps them back.
            Mapper.CreateMap<ITask, TaskDto>()
                .ForMember(dto => dto.TaskName, opt => opt.MapFrom(src => src.Description));
            // A TaskDto has no project id, so this map leaves the stub's ProjectId unset.
            Mapper.CreateMap<TaskDto, TaskStub>()
                .ForMember(stub => stub.Description, opt => opt.MapFrom(src => src.TaskName))
                .ForMember(stub => stub.ProjectId, opt => opt.Ignore());

            // The nullable limit is split into a flag and a value: a limit of 8.5 gives
            // WorkingTimeRestriction true and MaxWorkingTime 8.5, while no limit gives false and
            // 0. IsPaid is not filled from the project.
            Mapper.CreateMap<IProject, ProjectDto>()
                .ForMember(dto => dto.TaskList, opt => opt.MapFrom(src => src.TaskList.Select(t => t.ToTaskDto()).ToList()))
                .ForMember(dto => dto.WorkingTimeRestriction, opt => opt.MapFrom(src => src.MaxWorkingTime.HasValue))
                .ForMember(dto => dto.MaxWorkingTime, opt => opt.MapFrom(src => src.MaxWorkingTime ?? 0))
                .ForMember(dto => dto.IsPaid, opt => opt.Ignore());
            // The DTO's Id becomes ProjectId. The flag folds back into a nullable: false gives no
            // limit, whatever MaxWorkingTime holds. UserRelations and IsAccessRestricted are not
            // on the DTO, so ProjectService.SaveProject copies them from the stored project.
            Mapper.CreateMap<ProjectDto, ProjectStub>()
                .ForMember(stub => stub.ProjectId, opt => opt.MapFrom(src => src.Id))
                .ForMember(stub => stub.TaskList, opt => opt.MapFrom(src => src.TaskList.Select(t => t.ToTaskStub()).ToArray()))
                .ForMember(stub => stub.MaxWorkingTime, opt => opt.MapFrom(src => src.WorkingTimeRestriction ? src.MaxWorkingTime : (double?)null))
                .ForMember(stub => stub.UserRelations, opt => opt.Ignore())
                .ForMember(stub => stub.IsAccessRestricted, opt => opt.Ignore());

            Mapper.CreateMap<ITimeEntry, TimeEntryDto>()
                .ForMember(dto => dto.WorkTime, opt => opt.MapFrom(src => src.WorkTime100))
                .ForMember(dto => dto.BreakTime, opt => opt.MapFrom(src => src.BreakTime100))
                .ForMember(dto => dto.HasBeenPaid, opt => opt.MapFrom(src => src.IsPaid));
            // BreakTime goes to BreakTime100, and the stub's own BreakTime member is ignored, so
            // the DTO value lands only in BreakTime100; HasBeenPaid goes back to IsPaid.
            Mapper.CreateMap<TimeEntrySaveDto, TimeEntryStub>()
                .ForMember(stub => stub.BreakTime100, opt => opt.MapFrom(src => src.BreakTime))
                .ForMember(stub => stub.IsPaid, opt => opt.MapFrom(src => src.HasBeenPaid))
                .ForMember(stub => stub.BreakTime, opt => opt.Ignore());
            // LoggingState is computed during mapping by asking the business time-entry logging
            // service about each source entry.
            Mapper.CreateMap<IActiveTimeEntry, ActiveTimeEntryDto>()
                .ForMember(dto => dto.LoggingState, opt => opt.MapFrom(src => Factory.TimeEntryLoggingService.GetTimeEntryLoggingState(src)))
                .ForMember(dto => dto.BreakTime, opt => opt.MapFrom(src => src.BreakTime100));

            // Break logging is inverted: RecordBreakTimeAsSeparateEntries true becomes
            // SimplifiedBreakTimeLogging false. ApplyTo below writes these settings back by hand.
            Mapper.CreateMap<INorneRexSettings, LoggingSettingsDto>()
                .ForMember(dto => dto.InstantLogging, opt => opt.MapFrom(src => src.AutomaticStartEndLogging))
                .ForMember(dto => dto.SimplifiedBreakTimeLogging, opt => opt.MapFrom(src => !src.RecordBreakTimeAsSeparateEntries))
                .ForMember(dto => dto.TimeRecordingPrecision, opt => opt.MapFrom(src => src.RoundPrecisionInMinutes))
                .ForMember(dto => dto.MaxTimeOfInactivity, opt => opt.MapFrom(src => src.AcceptedTimeOfInactivity));

            Mapper.CreateMap<IApplicationLicense, ApplicationLicenseDto>();
        }

        public static TaskDto ToTaskDto(this ITask task)
        {
            return Mapper.Map<ITask, TaskDto>(task);
        }

        public static TaskStub ToTaskStub(this TaskDto task)
        {
            return Mapper.Map<TaskDto, TaskStub>(task);
        }

        public static ProjectDto ToProjectDto(this IProject project)
        {
            return Mapper.Map<IProject, ProjectDto>(project);
        }

        public static ProjectStub ToProjectStub(this ProjectDto project)
        {
            return Mapper.Map<ProjectDto, ProjectStub>(project);
        }

        public static TimeEntryDto ToTimeEntryDto(this ITimeEntry timeEntry)
        {
            return Mapper.Map<ITimeEntry, TimeEntryDto>(timeEntry);
        }

        public static TimeEntryStub ToTimeEntryStub(this TimeEntrySaveDto timeEntry)
        {
            return Mapper.Map<TimeEntrySaveDto, TimeEntryStub>(timeEntry);
        }

        /// <summary>
        /// A null entry gives null, and the mapper is not called.
        /// </summary>
        public static ActiveTimeEntryDto ToActiveTimeEntryDto(this IActiveTimeEntry activeTimeEntry)
        {
            return activeTimeEntry == null ? null : Mapper.Map<IActiveTimeEntry, ActiveTimeEntryDto>(activeTimeEntry);
        }

        public static LoggingSettingsDto ToLoggingSettingsDto(this INorneRexSettings settings)
        {
            return Mapper.Map<INorneRexSettings, LoggingSettingsDto>(settings);
        }

        /// <summary>Writes the settings a client may change into the user's NorneRex settings.</summary>
        public static void ApplyTo(this LoggingSettingsDto settings, INorneRexSettings target)
        {
            target.AutomaticStartEndLogging = settings.InstantLogging;
            target.RecordBreakTimeAsSeparateEntries = !settings.SimplifiedBreakTimeLogging;
            // A positive interval also switches the reminder on; 0 or less switches it off, while
            // the minutes are still stored.
            target.RemaindUserAfterMinutes = settings.RemaindUserAfterMinutes;
            target.RemaindUserAfterTimeSpanActivated = settings.RemaindUserAfterMinutes > 0;
            // Anything above 1 minute means custom rounding: 15 gives CustomRounding with
            // RoundPrecisionInMinutes 15, while 1 or 0 gives Minute and the value is still stored.
            target.Precision = settings.TimeRecordingPrecision > 1 ? TpPrecision.CustomRounding : TpPrecision.Minute;
            target.RoundPrecisionInMinutes = settings.TimeRecordingPrecision;
            target.AcceptedTimeOfInactivity = settings.MaxTimeOfInactivity;
        }

        /// <summary>
        /// Copied by hand, so it needs no map from Init; the authentication service uses it for the
        /// logon user and for the authorized users.
        /// </summary>
        public static UserProfileDto ToUserProfileDto(this IUser user)
        {
            return new UserProfileDto { Id = user.Id, SaveAsName = user.SaveAsName, LogonName = user.LogonName };
        }

        public static SyncUserProfileDto ToSyncUserProfileDto(this IUser user)
        {
            return new SyncUserProfileDto { Id = user.Id, SaveAsName = user.SaveAsName, LogonName = user.LogonName, LastSyncTime = user.LastSyncTime };
        }

        public static T[] ToDtos<TSource, T>(this IEnumerable<TSource> items)
        {
            // A null sequence gives an empty array rather than null; each item goes through the
            // TSource-to-T map created in Init.
            return items == null ? new T[0] : items.Select(Mapper.Map<TSource, T>).ToArray();
        }
    }
}
