/*
 * Converts a TaskDto into a TaskStub through a shared Mapper. Init registers the map once, and
 * ToTaskStub relies on that registration, so Init must run first.
 */
using System.Linq.Expressions;
using PrilaVia.Utils.Mapping;
using TellaLin.Dao.Core;
using TellaLin.Dao.Projects;
using TellaLin.Dao.Users;
using TellaLin.SyncService.Dto;

namespace TellaLin.SyncService.Mappings {    
    public static class TaskStubMapping {
        public static void Init() {
            // The task's TaskName becomes Description. IsNew and ProjectId are ignored, so the
            // mapping leaves them for the caller to set.
            Mapper.CreateMap<TaskDto, TaskStub>()
                .ForMember(target => target.Id, opt => opt.MapFrom(src => src.Id))
                .ForMember(target => target.IsDeleted, opt => opt.MapFrom(src => src.IsDeleted))
                .ForMember(target => target.Description, opt => opt.MapFrom(src => src.TaskName))
                .ForMember(target => target.IsNew, opt => opt.Ignore())
                .ForMember(target => target.ProjectId, opt => opt.Ignore())
                .AssertConfigurationIsValid();
        }

        public static TaskStub ToTaskStub(TaskDto source) {
            // This uses the map from Init and returns the new stub unchanged.
            var target = Mapper.Map<TaskDto, TaskStub>(source);

            return target;
        }
    }
}
