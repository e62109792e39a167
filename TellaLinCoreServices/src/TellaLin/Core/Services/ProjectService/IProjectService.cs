/*
 * Service contract for projects. Most operations return their data and hand back any fault through
 * an out parameter. DeleteProject and MarkProjectsAsDone have no data, so they return the fault
 * itself, and MessageParameter names that return value fault on the wire, matching the other
 * operations.
 */
using System;
using System.ServiceModel;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.ProjectService.Dto;

namespace TellaLin.Core.Services.ProjectService
{
    [ServiceContract]
    public interface IProjectService
    {
        [OperationContract]
        ProjectDto CreateProject(out TpFault fault, TpAuthentication authentication);

        [OperationContract]
        ProjectDto[] SearchProjects(out TpFault fault, TpAuthentication authentication, ProjectSearchDto projectSearch);

        [OperationContract]
        ProjectDto SaveProject(out TpFault fault, TpAuthentication authentication, ProjectDto project);

        [OperationContract]
        ProjectDto LoadProject(out TpFault fault, TpAuthentication authentication, Guid projectId);

        [OperationContract]
        [return: MessageParameter(Name = "fault")]
        TpFault DeleteProject(TpAuthentication authentication, Guid projectId);

        [OperationContract]
        [return: MessageParameter(Name = "fault")]
        TpFault MarkProjectsAsDone(TpAuthentication authentication, Guid[] projectIds);

        /// <summary>
        /// Unlike SearchProjects, this returns only the projects that the acting identity is
        /// authorized for.
        /// </summary>
        [OperationContract]
        ProjectDto[] SearchActiveProjects(out TpFault fault, TpAuthentication authentication, ProjectSearchDto searchCriteria);

        [OperationContract]
        bool ActiveProjectsAvailable(out TpFault fault, TpAuthentication authentication);
    }
}
