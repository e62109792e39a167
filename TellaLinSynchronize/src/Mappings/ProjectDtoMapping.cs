/*
 * Registers maps in both directions between the unqualified ProjectDto and the ProjectService
 * ProjectDto, and exposes them as two ToProjectDto extension methods. Both conversions depend on
 * the maps that Init registers, so Init must be called before either is used. Each map copies the
 * same sixteen members one by one. The task list is converted element by element with ToTaskDto.
 */
using System.Linq;
using TellaLin.Core.Services.Core.Dto;
using TellaLin.Synchronize.TpCloudSyncService;
using PrilaVia.Utils.Mapping;

namespace TellaLin.Synchronize.Mappings
{
	public static class ProjectDtoMapping
	{
		public static void Init()
		{
			// Inbound direction. IsNew and LastUpdate are ignored rather than taken from the
			// source. TaskList becomes a new List built by calling ToTaskDto on each task, so the
			// destination does not share the source's list object.
			Mapper
				.CreateMap<ProjectDto, TellaLin.Core.Services.ProjectService.Dto.ProjectDto>()
				.ForMember(dto => dto.BackgroundColor, opt => opt.MapFrom(src => src.BackgroundColor))
				.ForMember(dto => dto.Currency, opt => opt.MapFrom(src => src.Currency))
				.ForMember(dto => dto.EndDate, opt => opt.MapFrom(src => src.EndDate))
				.ForMember(dto => dto.Id, opt => opt.MapFrom(src => src.Id))
				.ForMember(dto => dto.IsPaid, opt => opt.MapFrom(src => src.IsPaid))
				.ForMember(dto => dto.IsProjectDeleted, opt => opt.MapFrom(src => src.IsProjectDeleted))
				.ForMember(dto => dto.IsProjectTimeLimited, opt => opt.MapFrom(src => src.IsProjectTimeLimited))
				.ForMember(dto => dto.MaxWorkingTime, opt => opt.MapFrom(src => src.MaxWorkingTime))
				.ForMember(dto => dto.PricePerHour, opt => opt.MapFrom(src => src.PricePerHour))
				.ForMember(dto => dto.ProjectDescription, opt => opt.MapFrom(src => src.ProjectDescription))
				.ForMember(dto => dto.ProjectName, opt => opt.MapFrom(src => src.ProjectName))
				.ForMember(dto => dto.StartDate, opt => opt.MapFrom(src => src.StartDate))
				.ForMember(dto => dto.TaskList, opt => opt.MapFrom(src => src.TaskList.Select(t => t.ToTaskDto()).ToList()))
				.ForMember(dto => dto.TextColor, opt => opt.MapFrom(src => src.TextColor))
				.ForMember(dto => dto.Vat, opt => opt.MapFrom(src => src.Vat))
				.ForMember(dto => dto.WorkingTimeRestriction, opt => opt.MapFrom(src => src.WorkingTimeRestriction))
				.ForMember(dto => dto.IsNew, opt => opt.Ignore())
				.ForMember(dto => dto.LastUpdate, opt => opt.Ignore())
				.AssertConfigurationIsValid();

			// Outbound direction, mirroring the first map. Here only ExtensionData is ignored, and
			// the source's IsNew and LastUpdate are not carried across.
			Mapper
				.CreateMap<TellaLin.Core.Services.ProjectService.Dto.ProjectDto, ProjectDto>()
				.ForMember(dto => dto.BackgroundColor, opt => opt.MapFrom(src => src.BackgroundColor))
				.ForMember(dto => dto.Currency, opt => opt.MapFrom(src => src.Currency))
				.ForMember(dto => dto.EndDate, opt => opt.MapFrom(src => src.EndDate))
				.ForMember(dto => dto.Id, opt => opt.MapFrom(src => src.Id))
				.ForMember(dto => dto.IsPaid, opt => opt.MapFrom(src => src.IsPaid))
				.ForMember(dto => dto.IsProjectDeleted, opt => opt.MapFrom(src => src.IsProjectDeleted))
				.ForMember(dto => dto.IsProjectTimeLimited, opt => opt.MapFrom(src => src.IsProjectTimeLimited))
				.ForMember(dto => dto.MaxWorkingTime, opt => opt.MapFrom(src => src.MaxWorkingTime))
				.ForMember(dto => dto.PricePerHour, opt => opt.MapFrom(src => src.PricePerHour))
				.ForMember(dto => dto.ProjectDescription, opt => opt.MapFrom(src => src.ProjectDescription))
				.ForMember(dto => dto.ProjectName, opt => opt.MapFrom(src => src.ProjectName))
				.ForMember(dto => dto.StartDate, opt => opt.MapFrom(src => src.StartDate))
				.ForMember(dto => dto.TaskList, opt => opt.MapFrom(src => src.TaskList.Select(t => t.ToTaskDto()).ToList()))
				.ForMember(dto => dto.TextColor, opt => opt.MapFrom(src => src.TextColor))
				.ForMember(dto => dto.Vat, opt => opt.MapFrom(src => src.Vat))
				.ForMember(dto => dto.WorkingTimeRestriction, opt => opt.MapFrom(src => src.WorkingTimeRestriction))
				.ForMember(dto => dto.ExtensionData, opt => opt.Ignore())
				.AssertConfigurationIsValid();
		}

		/// <summary>
		/// Converts the unqualified ProjectDto into the ProjectService type.
		/// </summary>
		public static TellaLin.Core.Services.ProjectService.Dto.ProjectDto ToProjectDto(this ProjectDto project)
		{
			return Mapper.Map<ProjectDto, TellaLin.Core.Services.ProjectService.Dto.ProjectDto>(project);
		}

		/// <summary>
		/// The reverse overload. It shares the name ToProjectDto, so the direction follows from the
		/// static type of the argument it is called on.
		/// </summary>
		public static ProjectDto ToProjectDto(this TellaLin.Core.Services.ProjectService.Dto.ProjectDto project)
		{
			return Mapper.Map<TellaLin.Core.Services.ProjectService.Dto.ProjectDto, ProjectDto>(project);
		}
	}
}
