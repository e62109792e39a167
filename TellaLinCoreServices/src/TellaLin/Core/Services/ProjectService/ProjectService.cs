/*
 * Implements the project contract on top of the business project service. Each operation passes
 * the caller's authentication and a required permission to Call (PROJECTS_MANAGE for changes,
 * PROJECTS_ACCESS for reads) and does its work inside the lambda, using the base class's
 * Connection and Identity. Results are captured in a local that the lambda sets, so when the
 * lambda does not reach the assignment, the caller gets null or false. DTOs are converted with the
 * MappingDefinitions extensions.
 */
using System;
using TellaLin.Business;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Dao.Projects;

namespace TellaLin.Core.Services.ProjectService
{
    /// <summary>Projects with their tasks: everybody may see them, those with the right manage them.</summary>
    public class ProjectService : TpServiceBase, IProjectService
    {
        public ProjectDto CreateProject(out TpFault fault, TpAuthentication authentication)
        {
            ProjectDto result = null;
            fault = Call(authentication, PROJECTS_MANAGE, () =>
            {
                result = Factory.ProjectService.CreateProject(Connection).ToProjectDto();
                // IsNew marks the DTO so that a later SaveProject skips loading a stored copy of
                // it.
                result.IsNew = true;
            });
            return result;
        }

        public ProjectDto[] SearchProjects(out TpFault fault, TpAuthentication authentication, ProjectSearchDto projectSearch)
        {
            ProjectDto[] result = null;
            fault = Call(authentication, PROJECTS_ACCESS, () => result = Factory.ProjectService.SearchProjects(Connection, ToSearch(projectSearch))
                .ToDtos<IProject, ProjectDto>());
            return result;
        }

        /// <summary>Saves the project; what the DTO does not carry (its users' relations, its creation) stays as stored.</summary>
        public ProjectDto SaveProject(out TpFault fault, TpAuthentication authentication, ProjectDto project)
        {
            ProjectDto result = null;
            fault = Call(authentication, PROJECTS_MANAGE, () =>
            {
                ProjectStub stub = project.ToProjectStub();
                // For an existing project, the stored copy supplies the fields the DTO does not
                // carry; if none is found, those fields stay as the mapper left them.
                IProject stored = project.IsNew ? null : Factory.ProjectService.LoadProject(Connection, project.Id, true);
                // User relations, access restriction and creation data are taken from the stored
                // copy, so saving the DTO keeps them as stored.
                if (stored != null)
                {
                    ((IProject)stub).UserRelations = stored.UserRelations;
                    stub.IsAccessRestricted = stored.IsAccessRestricted;
                    stub.Created = stored.Created;
                    stub.CreatedBy = stored.CreatedBy;
                }

                // The DTO returned to the client is built from what the business save returns, not
                // from the DTO that was sent.
                result = Factory.ProjectService.SaveProject(Connection, stub).ToProjectDto();
            });
            return result;
        }

        public ProjectDto LoadProject(out TpFault fault, TpAuthentication authentication, Guid projectId)
        {
            ProjectDto result = null;
            fault = Call(authentication, PROJECTS_ACCESS, () => result = Factory.ProjectService.LoadProject(Connection, projectId).ToProjectDto());
            return result;
        }

        public TpFault DeleteProject(TpAuthentication authentication, Guid projectId)
        {
            return Call(authentication, PROJECTS_MANAGE, () => Factory.ProjectService.DeleteProject(Connection, projectId));
        }

        public TpFault MarkProjectsAsDone(TpAuthentication authentication, Guid[] projectIds)
        {
            return Call(authentication, PROJECTS_MANAGE, () => Factory.ProjectService.MarkProjectsAsDone(Connection, projectIds));
        }

        /// <summary>The projects not deleted that the identity may use.</summary>
        public ProjectDto[] SearchActiveProjects(out TpFault fault, TpAuthentication authentication, ProjectSearchDto searchCriteria)
        {
            ProjectDto[] result = null;
            // Filters by the acting identity's id rather than the logon user's, so a caller acting
            // for another profile gets that profile's projects.
            fault = Call(authentication, PROJECTS_ACCESS, () => result = Factory.ProjectService
                .SearchAuthorizedProjects(Connection, ToSearch(searchCriteria), Identity.Id).ToDtos<IProject, ProjectDto>());
            return result;
        }

        public bool ActiveProjectsAvailable(out TpFault fault, TpAuthentication authentication)
        {
            bool result = false;
            fault = Call(authentication, PROJECTS_ACCESS, () => result = Factory.ProjectService.ActiveProjectsAvailable(Connection));
            return result;
        }

        private static IProjectSearch ToSearch(ProjectSearchDto search)
        {
            // A null search DTO becomes a search with a null project name rather than an error.
            return new ProjectSearchStub { ProjectName = search == null ? null : search.ProjectName };
        }
    }
}
