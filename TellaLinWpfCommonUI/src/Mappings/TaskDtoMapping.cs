/*
 * Registers a mapping from task DTOs to UI task items and adds an extension method that converts
 * one DTO through it; ToTaskItem relies on the map Init registers.
 */
using PrilaVia.Utils.Mapping;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Wpf.Common.UI.Entities;

namespace TellaLin.Wpf.Common.UI.Mappings
{
    public static class TaskDtoMapping
    {
        public static void Init()
        {
            // TaskName becomes Description, Id and IsDeleted copy across, other members are
            // ignored, and the configuration is validated when it is registered.
            Mapper.CreateMap<TaskDto, TaskItem>()
                .ForMember(dto => dto.Description, opt => opt.MapFrom(src => src.TaskName))
                .ForMember(dto => dto.Id, opt => opt.MapFrom(src => src.Id))
                .ForMember(dto => dto.IsDeleted, opt => opt.MapFrom(src => src.IsDeleted))
                .IgnoreUnmappedProperties()
                .AssertConfigurationIsValid();                                                     
        }

        public static TaskItem ToTaskItem(this TaskDto dto)
        {
            TaskItem task = Mapper.Map<TaskDto, TaskItem>(dto);

            return task;
        }
    }
}
