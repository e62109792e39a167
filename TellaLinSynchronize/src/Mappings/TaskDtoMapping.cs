/*
 * Converts task records both ways between the cloud sync service's TaskDto and the core project
 * service's TaskDto. Init registers one map per direction on the shared static Mapper. The two
 * ToTaskDto extension methods look up those maps, so Init has to run before either of them is
 * called.
 */
using PrilaVia.Utils.Mapping;

namespace TellaLin.Synchronize.Mappings
{
    public static class TaskDtoMapping
    {
        public static void Init()
        {
            Mapper.CreateMap<TpCloudSyncService.TaskDto, TellaLin.Core.Services.ProjectService.Dto.TaskDto>()
                .ForMember(dto => ((TellaLin.Core.Services.ProjectService.Dto.TaskDto) dto).Id, opt => opt.MapFrom(src => src.Id))
                .ForMember(dto => dto.TaskName, opt => opt.MapFrom(src => src.TaskName))
                .ForMember(dto => dto.IsDeleted, opt => opt.MapFrom(src => src.IsDeleted))
                .ForMember(dto => ((TellaLin.Core.Services.ProjectService.Dto.TaskDto)dto).IsNew, opt => opt.Ignore())
                .AssertConfigurationIsValid();

            Mapper.CreateMap<TellaLin.Core.Services.ProjectService.Dto.TaskDto, TpCloudSyncService.TaskDto>()
                .ForMember(dto => dto.Id, opt => opt.MapFrom(src => src.Id))
                .ForMember(dto => dto.TaskName, opt => opt.MapFrom(src => src.TaskName))
                .ForMember(dto => dto.IsDeleted, opt => opt.MapFrom(src => src.IsDeleted))
                .ForMember(dto => dto.ExtensionData, opt => opt.Ignore())
                .AssertConfigurationIsValid();
        }

        public static TellaLin.Core.Services.ProjectService.Dto.TaskDto ToTaskDto(this TpCloudSyncService.TaskDto task)
        {
            return Mapper.Map<TpCloudSyncService.TaskDto, TellaLin.Core.Services.ProjectService.Dto.TaskDto>(task);
        }

        /// <summary>
        /// This overload differs only by source type, so calling ToTaskDto on a core task returns
        /// the sync-service type.
        /// </summary>
        public static TpCloudSyncService.TaskDto ToTaskDto(this TellaLin.Core.Services.ProjectService.Dto.TaskDto task)
        {
            return Mapper.Map<TellaLin.Core.Services.ProjectService.Dto.TaskDto, TpCloudSyncService.TaskDto>(task);
        }
    }
}
