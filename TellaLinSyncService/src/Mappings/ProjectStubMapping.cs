using PrilaVia.Utils.Mapping;
using TellaLin.Dao.Projects;
using TellaLin.SyncService.Dto;

namespace TellaLin.SyncService.Mappings {
    /// <summary>A project with its tasks (TaskStubMapping); members of the same name map by themselves.</summary>
    public static class ProjectStubMapping {
        public static void Init() {
            Mapper.CreateMap<ProjectDto, ProjectStub>()
                .ForMember(target => target.ProjectId, opt => opt.MapFrom(src => src.Id));
        }

        public static ProjectStub ToProjectStub(ProjectDto source) {
            return Mapper.Map<ProjectDto, ProjectStub>(source);
        }
    }
}
