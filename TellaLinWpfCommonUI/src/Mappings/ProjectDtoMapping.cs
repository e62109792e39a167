/*
 * Configures the mapping from the service's ProjectDto to the UI's ProjectItem and provides an
 * extension method that applies it. Init must run before ToProjectItem is used, since it registers
 * the map and validates it at once.
 */
using System.Linq;
using PrilaVia.Utils;
using PrilaVia.Utils.Mapping;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Wpf.Common.UI.Entities;

namespace TellaLin.Wpf.Common.UI.Mappings
{
    public static class ProjectDtoMapping
    {        

        public static void Init()
        {            
            Mapper.CreateMap<ProjectDto, ProjectItem>()                
                .ForMember(dto => dto.Id, opt => opt.MapFrom(src => src.Id))
                .ForMember(dto => dto.Name, opt => opt.MapFrom(src => src.ProjectName))
                .ForMember(dto => dto.Description, opt => opt.MapFrom(src => src.ProjectDescription))
                .ForMember(dto => dto.Tasks, opt => opt.ResolveUsing(src => src.TaskList.Select((task) =>
                {
                    return task.ToTaskItem();
                }).ToObservableCollection()))                        
                .IgnoreUnmappedProperties()
                .AssertConfigurationIsValid();
        }

        public static ProjectItem ToProjectItem(this ProjectDto project)
        {
            ProjectItem result = Mapper.Map<ProjectDto, ProjectItem>(project);

            return result;
        }
    }
}
