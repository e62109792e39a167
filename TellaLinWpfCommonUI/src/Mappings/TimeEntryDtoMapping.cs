/*
 * Registers member-by-member mappings on the static Mapper, from ActiveTimeEntryDto and
 * TimeEntryDto to TimeEntryDto and TimeEntryRestrictedSaveDto. It also exposes extension methods
 * that convert through those registered maps. Init has to run before any To method, because each
 * one calls Mapper.Map for a type pair that only Init registers.
 */
namespace TellaLin.Wpf.Common.UI.Mappings
{
  using PrilaVia.Utils.Mapping;

  using TellaLin.Core.Services.Core.Dto;
  using TellaLin.Core.Services.TimeEntryLoggingService.Dto;
  using TellaLin.Core.Services.TimeEntryService.Dto;

  public static class TimeEntryDtoMapping
  {
    #region Public Methods and Operators

    /// <summary>
    /// Adds three maps to the shared static Mapper, so it affects every caller of Mapper.Map in the
    /// process.
    /// </summary>
    public static void Init()
    {
      // This display map copies break, logon, description, project and task fields. Unlike the two
      // save maps below, it ends with IgnoreUnmappedProperties rather than
      // AssertConfigurationIsValid.
      Mapper.CreateMap<ActiveTimeEntryDto, TimeEntryDto>()
        .ForMember(dto => dto.BreakTime, opt => opt.MapFrom(src => src.BreakTime))
        .ForMember(dto => dto.Description, opt => opt.MapFrom(src => src.Description))
        .ForMember(dto => dto.LogonTime, opt => opt.MapFrom(src => src.LogonTime))
        .ForMember(dto => dto.ProjectId, opt => opt.MapFrom(src => src.ProjectId))
        .ForMember(dto => dto.ProjectName, opt => opt.MapFrom(src => src.ProjectName))
        .ForMember(dto => dto.TaskId, opt => opt.MapFrom(src => src.TaskId))
        .ForMember(dto => dto.TaskName, opt => opt.MapFrom(src => src.TaskName))
        .IgnoreUnmappedProperties();

      // The save map carries only Id, IsNew, the project and task ids, Description and LastUpdate.
      // Break, logon and name fields are not part of it.
      Mapper.CreateMap<ActiveTimeEntryDto, TimeEntryRestrictedSaveDto>()
        .ForMember(dto => dto.Description, opt => opt.MapFrom(src => src.Description))
        .ForMember(dto => dto.Id, opt => opt.MapFrom(src => src.Id))
        .ForMember(dto => dto.IsNew, opt => opt.MapFrom(src => src.IsNew))
        .ForMember(dto => dto.ProjectId, opt => opt.MapFrom(src => src.ProjectId))
        .ForMember(dto => dto.TaskId, opt => opt.MapFrom(src => src.TaskId))
        .ForMember(dto => dto.LastUpdate, opt => opt.MapFrom(src => src.LastUpdate))
        .AssertConfigurationIsValid();

      // This uses the same member list as the active-entry save map, so both source types produce
      // the same save shape.
      Mapper.CreateMap<TimeEntryDto, TimeEntryRestrictedSaveDto>()
        .ForMember(dto => dto.Description, opt => opt.MapFrom(src => src.Description))
        .ForMember(dto => dto.Id, opt => opt.MapFrom(src => src.Id))
        .ForMember(dto => dto.IsNew, opt => opt.MapFrom(src => src.IsNew))
        .ForMember(dto => dto.ProjectId, opt => opt.MapFrom(src => src.ProjectId))
        .ForMember(dto => dto.TaskId, opt => opt.MapFrom(src => src.TaskId))
        .ForMember(dto => dto.LastUpdate, opt => opt.MapFrom(src => src.LastUpdate))
        .AssertConfigurationIsValid();
    }

    public static TimeEntryDto ToTimeEntryDto(this ActiveTimeEntryDto self)
    {
      return Mapper.Map<ActiveTimeEntryDto, TimeEntryDto>(self);
    }

    /// <summary>
    /// Overloaded by source type. The compiler picks this one or the ActiveTimeEntryDto one from
    /// the static type of self.
    /// </summary>
    public static TimeEntryRestrictedSaveDto ToRestrictedTimeEntryDto(this TimeEntryDto self)
    {
      return Mapper.Map<TimeEntryDto, TimeEntryRestrictedSaveDto>(self);
    }

    public static TimeEntryRestrictedSaveDto ToRestrictedTimeEntryDto(this ActiveTimeEntryDto self)
    {
      return Mapper.Map<ActiveTimeEntryDto, TimeEntryRestrictedSaveDto>(self);
    }

    #endregion
  }
}
