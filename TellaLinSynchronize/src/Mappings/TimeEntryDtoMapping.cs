/*
 * Converts time entries between the sync service's wire type (TpCloudSyncService.TimeEntryDto) and
 * the core service's save and search DTOs. Init registers three one-way maps with the shared
 * static Mapper. The three extension methods then call Mapper.Map on exactly those type pairs, so
 * Init has to run before any of them is used. The Usage field is translated between the two
 * TimeEntryType enums by two private switch overloads; the compiler picks one by the enum type of
 * the argument.
 */
using System;
using PrilaVia.Utils.Mapping;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Dao.TimeEntries;
using TellaLin.Synchronize.TpCloudSyncService;
using TimeEntryType = TellaLin.Dao.TimeEntries.TimeEntryType;
using TimeEntryDto = TellaLin.Synchronize.TpCloudSyncService.TimeEntryDto;

namespace TellaLin.Synchronize.Mappings
{
    /// <summary>
    /// In the wire-to-save map, LogonName is set to null whatever the incoming value, and IsNew and
    /// LastUpdate are not filled from the source. The save-to-wire map does copy LogonName and
    /// skips ExtensionData. The search-to-wire map sets only Usage and ExtensionData explicitly and
    /// leaves every other member to the mapper's default handling. Each map ends with
    /// AssertConfigurationIsValid.
    /// </summary>
    public static class TimeEntryDtoMapping
    {
        /// <summary>
        /// It is a hassle but we either have to convert types and variable names manually or use these mapping classes. 
        /// This is the choise I have made here since making a complete copy of these type is just too time consuming.
        /// </summary>

        public static void Init()
        {
            //WCf object -> Service interface object
            Mapper.CreateMap<TimeEntryDto, TimeEntrySaveDto>()
                .ForMember(dto => dto.BreakTime, opt => opt.MapFrom(src => src.BreakTime))
                .ForMember(dto => dto.Description, opt => opt.MapFrom(src => src.Description))
                .ForMember(dto => dto.HasBeenPaid, opt => opt.MapFrom(src => src.HasBeenPaid))
                .ForMember(dto => dto.Id, opt => opt.MapFrom(src => src.Id))
                .ForMember(dto => dto.LogoffTime, opt => opt.MapFrom(src => src.LogoffTime))
                .ForMember(dto => dto.LogonName, opt => opt.UseValue((string)null))
                .ForMember(dto => dto.LogonTime, opt => opt.MapFrom(src => src.LogonTime))
                .ForMember(dto => dto.ProjectId, opt => opt.MapFrom(src => src.ProjectId))
                .ForMember(dto => dto.TaskId, opt => opt.MapFrom(src => src.TaskId))
                .ForMember(dto => dto.Usage, opt => opt.MapFrom(src => MapUsageEnumeration(src.Usage)))
                .ForMember(dto => dto.IsNew, opt => opt.Ignore())
                .ForMember(dto => dto.LastUpdate, opt => opt.Ignore())
                .AssertConfigurationIsValid();

            //Service interface object -> wcf object
            Mapper.CreateMap<TimeEntrySaveDto, TimeEntryDto>()
                .ForMember(dto => dto.BreakTime, opt => opt.MapFrom(src => src.BreakTime))
                .ForMember(dto => dto.Description, opt => opt.MapFrom(src => src.Description))
                .ForMember(dto => dto.HasBeenPaid, opt => opt.MapFrom(src => src.HasBeenPaid))
                .ForMember(dto => dto.Id, opt => opt.MapFrom(src => src.Id))
                .ForMember(dto => dto.LogoffTime, opt => opt.MapFrom(src => src.LogoffTime))
                .ForMember(dto => dto.LogonName, opt => opt.MapFrom(src => src.LogonName))
                .ForMember(dto => dto.LogonTime, opt => opt.MapFrom(src => src.LogonTime))
                .ForMember(dto => dto.ProjectId, opt => opt.MapFrom(src => src.ProjectId))
                .ForMember(dto => dto.TaskId, opt => opt.MapFrom(src => src.TaskId))
                .ForMember(dto => dto.Usage, opt => opt.MapFrom(src => MapUsageEnumeration(src.Usage)))
                .ForMember(dto => dto.ExtensionData, opt => opt.Ignore())
                .AssertConfigurationIsValid();

            //Searched time entry (upload) -> wcf object
            Mapper.CreateMap<TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto, TimeEntryDto>()
                .ForMember(dto => dto.Usage, opt => opt.MapFrom(src => MapUsageEnumeration(src.Usage)))
                .ForMember(dto => dto.ExtensionData, opt => opt.Ignore())
                .AssertConfigurationIsValid();
        }

        /// <summary>
        /// Uses the wire-to-save map from Init, so the result's LogonName is always null and its
        /// Usage has been converted to the Dao enum.
        /// </summary>
        public static TimeEntrySaveDto ToTimeEntrySaveDto(this TimeEntryDto timeEntry)
        {
            return Mapper.Map<TimeEntryDto, TimeEntrySaveDto>(timeEntry);
        }

        /// <summary>
        /// This reverses ToTimeEntrySaveDto. Because LogonName is copied here but nulled on the way
        /// in, a wire entry with a logon name that goes wire to save to wire comes back with a null
        /// LogonName.
        /// </summary>
        public static TimeEntryDto ToTimeEntryDto(this TimeEntrySaveDto timeEntry)
        {
            return Mapper.Map<TimeEntrySaveDto, TimeEntryDto>(timeEntry);
        }

        /// <summary>
        /// The core search DTO shares its simple name with the wire type, so the parameter needs
        /// its full namespace. The receiver type differs from the overload above, so the two
        /// extension methods don't clash.
        /// </summary>
        public static TimeEntryDto ToTimeEntryDto(this TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto timeEntry)
        {
            return Mapper.Map<TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto, TimeEntryDto>(timeEntry);
        }

        /// <summary>
        /// Converts the wire enum to the Dao enum member by member using matching names. For
        /// example, wire DrivingTime becomes Dao DrivingTime.
        /// </summary>
        private static TimeEntryType MapUsageEnumeration(TellaLin.Synchronize.TpCloudSyncService.TimeEntryType usage)
        {
            switch (usage)
            {
                case TellaLin.Synchronize.TpCloudSyncService.TimeEntryType.WorkTime:
                    return TimeEntryType.WorkTime;
                case TellaLin.Synchronize.TpCloudSyncService.TimeEntryType.DrivingTime:
                    return TimeEntryType.DrivingTime;
                case TellaLin.Synchronize.TpCloudSyncService.TimeEntryType.Leave:
                    return TimeEntryType.Leave;
                case TellaLin.Synchronize.TpCloudSyncService.TimeEntryType.Sickness:
                    return TimeEntryType.Sickness;
                case TellaLin.Synchronize.TpCloudSyncService.TimeEntryType.TakeOvertime:
                    return TimeEntryType.TakeOvertime;
                case TellaLin.Synchronize.TpCloudSyncService.TimeEntryType.BankHoliday:
                    return TimeEntryType.BankHoliday;
                default:
                    // Any other value, such as an integer cast to the enum, throws instead of
                    // falling back to a default. A member added to the wire enum therefore needs a
                    // case here, or mapping that entry fails.
                    throw new ArgumentOutOfRangeException("usage");
            }
        }

        /// <summary>
        /// Mirrors the overload above in the other direction. The save-to-wire map uses it for
        /// Usage, because there src.Usage is the Dao TimeEntryType.
        /// </summary>
        private static TellaLin.Synchronize.TpCloudSyncService.TimeEntryType MapUsageEnumeration(TimeEntryType usage)
        {
            switch (usage)
            {
                case TimeEntryType.WorkTime:
                    return TellaLin.Synchronize.TpCloudSyncService.TimeEntryType.WorkTime;
                case TimeEntryType.DrivingTime:
                    return TellaLin.Synchronize.TpCloudSyncService.TimeEntryType.DrivingTime;
                case TimeEntryType.Leave:
                    return TellaLin.Synchronize.TpCloudSyncService.TimeEntryType.Leave;
                case TimeEntryType.Sickness:
                    return TellaLin.Synchronize.TpCloudSyncService.TimeEntryType.Sickness;
                case TimeEntryType.TakeOvertime:
                    return TellaLin.Synchronize.TpCloudSyncService.TimeEntryType.TakeOvertime;
                case TimeEntryType.BankHoliday:
                    return TellaLin.Synchronize.TpCloudSyncService.TimeEntryType.BankHoliday;
                default:
                    // Same rule as the other overload: a Dao enum member with no case here makes
                    // the mapping throw.
                    throw new ArgumentOutOfRangeException("usage");
            }
        }
    }
}
