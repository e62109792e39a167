/*
 * Converts incoming time-entry DTOs into TimeEntryStub objects for the sync service. Init
 * registers the DTO-to-stub map once, and ToTimeEntryStub relies on that map being registered
 * first. ToTimeEntryStub maps a DTO, fills in work time for work-time entries, and stamps the
 * caller's user id, since the map copies neither.
 */
using PrilaVia.Utils.Mapping;
using TellaLin.Dao.Core;
using TellaLin.Dao.TimeEntries;
using TellaLin.SyncService.Dto;

namespace TellaLin.SyncService.Mappings
{
    public static class TimeEntryStubMapping
    {

        /// <summary>
        /// Registers the map. Call this once before any ToTimeEntryStub call. The chain ends by
        /// asserting the configuration is valid, which is why every destination member is either
        /// mapped or explicitly ignored.
        /// </summary>
        public static void Init()
        {
            // Most mapped members share names, but BreakTime feeds BreakTime100 and HasBeenPaid
            // feeds IsPaid. IsVirtual is fixed to false. UserId and WorkTime100 are ignored here
            // because ToTimeEntryStub sets them after mapping.
            Mapper.CreateMap<TimeEntryDto, TimeEntryStub>()
                .ForMember(dto => dto.Description, opt => opt.MapFrom(src => src.Description))
                .ForMember(dto => dto.LogonTime, opt => opt.MapFrom(src => src.LogonTime))
                .ForMember(dto => dto.LogoffTime, opt => opt.MapFrom(src => src.LogoffTime))
                .ForMember(dto => dto.Usage, opt => opt.MapFrom(src => src.Usage))
                .ForMember(dto => dto.UserId, opt => opt.Ignore())
                .ForMember(dto => dto.ProjectId, opt => opt.MapFrom(src => src.ProjectId))
                .ForMember(dto => dto.TaskId, opt => opt.MapFrom(src => src.TaskId))
                .ForMember(dto => dto.LogonName, opt => opt.MapFrom(src => src.LogonName))
                .ForMember(dto => dto.ProjectName, opt => opt.Ignore())
                .ForMember(dto => dto.TaskName, opt => opt.Ignore())
                .ForMember(dto => dto.WorkTime100, opt => opt.Ignore())
                .ForMember(dto => dto.BreakTime100, opt => opt.MapFrom(src => src.BreakTime))
                .ForMember(dto => dto.IsPaid, opt => opt.MapFrom(src => src.HasBeenPaid))
                .ForMember(dto => dto.IsVirtual, opt => opt.UseValue(false))
                // base properties
                .ForMember(dto => dto.Id, opt => opt.MapFrom(src => src.Id))
                .ForMember(dto => dto.TimeEntryId, opt => opt.Ignore())
                .ForMember(dto => dto.LogonTime100, opt => opt.Ignore())
                .ForMember(dto => dto.LogoffTime100, opt => opt.Ignore())
                .ForMember(dto => dto.LogonDate, opt => opt.Ignore())
                .ForMember(dto => dto.LogoffDate, opt => opt.Ignore())
                .ForMember(dto => dto.Duration100, opt => opt.Ignore())
                .ForMember(dto => dto.DurationTimeSpan, opt => opt.Ignore())
                .ForMember(dto => dto.LeaveAsDays, opt => opt.Ignore())
                .ForMember(dto => dto.Leave100, opt => opt.Ignore())
                .ForMember(dto => dto.Leave, opt => opt.Ignore())
                .ForMember(dto => dto.SickAsDays, opt => opt.Ignore())
                .ForMember(dto => dto.Sick100, opt => opt.Ignore())
                .ForMember(dto => dto.Sick, opt => opt.Ignore())
                .ForMember(dto => dto.DrivingTimeAsDays, opt => opt.Ignore())
                .ForMember(dto => dto.DrivingTime100, opt => opt.Ignore())
                .ForMember(dto => dto.DrivingTime, opt => opt.Ignore())
                .ForMember(dto => dto.TakenOvertimeAsDays, opt => opt.Ignore())
                .ForMember(dto => dto.TakenOvertime100, opt => opt.Ignore())
                .ForMember(dto => dto.TakenOvertime, opt => opt.Ignore())
                .ForMember(dto => dto.Worktime, opt => opt.Ignore())
                .ForMember(dto => dto.BreakTime, opt => opt.Ignore())
                .ForMember(dto => dto.Days, opt => opt.Ignore())
                .ForMember(dto => dto.TextColor, opt => opt.Ignore())
                .ForMember(dto => dto.BackgroundColor, opt => opt.Ignore())
                .ForMember(dto => dto.IsWorkTime, opt => opt.Ignore())
                .ForMember(dto => dto.IsTakeOvertime, opt => opt.Ignore())
                .ForMember(dto => dto.IsBankHoliday, opt => opt.Ignore())
                .ForMember(dto => dto.IsSickness, opt => opt.Ignore())
                .ForMember(dto => dto.IsLeave, opt => opt.Ignore())
                .ForMember(dto => dto.IsDrivingTime, opt => opt.Ignore())
                .ForMember(dto => dto.DurationAsDay, opt => opt.Ignore())
                .ForMember(dto => dto.Created, opt => opt.Ignore())
                .ForMember(dto => dto.CreatedBy, opt => opt.Ignore())
                .ForMember(dto => dto.LastUpdate, opt => opt.Ignore())
                .ForMember(dto => dto.LastUpdateBy, opt => opt.Ignore())
                .ForMember(dest => dest.IsNew, opt => opt.Ignore())
                .AssertConfigurationIsValid();
 
        }

        /// <summary>
        /// Maps one DTO to a stub and attaches the given user id, which the DTO does not supply.
        /// </summary>
        public static TimeEntryStub ToTimeEntryStub(TimeEntryDto source, System.Guid userId)
        {
            var returnValue = Mapper.Map<TimeEntryDto, TimeEntryStub>(source);

            // IsWorkTime is not mapped from the DTO, so whether this branch runs depends on the
            // stub's own value after mapping. Other entries keep WorkTime100 as the mapping left
            // it.
            if (returnValue.IsWorkTime)
            {
                // The subtraction treats BreakTime100 as decimal hours. For example, an entry
                // lasting 8 h 30 min gives 8.5 total hours, and 8.5 minus a 0.5 break gives a
                // WorkTime100 of 8.0.
                returnValue.WorkTime100 = (TimeEntryHelper.DurationTimeSpan(returnValue).TotalHours - returnValue.BreakTime100);
            }

            // UserId is assigned last because the map ignores it, so the caller's value always
            // wins.
            returnValue.UserId = userId;
            return returnValue;
        }
    }
}
