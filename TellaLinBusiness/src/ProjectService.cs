/*
 * Manages projects stored as ProjectStub rows through an ObjectMapper, each row carrying its own
 * task list and user relations. Searches read every project row and then filter, order and shape
 * the rows in memory; the per-user filters join against that user's TimeEntryStub rows.
 * SaveProject is the write path that the other saving methods call: it checks the name, keeps
 * omitted tasks as deleted, relates the saving user to new projects and binds tasks and relations
 * to the project id before storing a clone. The common-task project is found by name and is
 * created the first time it is asked for. ApplyProjects merges incoming projects and tasks into
 * the stored ones by id or name and returns lookups from source ids to stored ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrilaVia.Data;
using PrilaVia.Utils;
using TellaLin.Dao;
using TellaLin.Dao.Projects;
using TellaLin.Dao.TimeEntries;
using TellaLin.Interfaces.ProjectService;
using TellaLin.Interfaces.SyncService;

namespace TellaLin.Business
{
    /// <summary>
    /// Projects with their tasks (kept inside the project row) and per-user relations. The project named
    /// ProjectStub.DEFAULT_PROJECT ("NN") holds the common tasks that are bound to no project.
    /// </summary>
    public class ProjectService : BusinessServiceBase, IProjectService, IProjectSyncService
    {
        public IProject CreateProject(ITellaLinConnection connection)
        {
            ProjectStub project = new ProjectStub();
            // ProjectId is kept equal to Id throughout this service, as SaveProject, CopyProject
            // and ApplyProjects also do; nothing is stored until SaveProject.
            project.ProjectId = project.Id;
            return project;
        }

        /// <summary>
        /// Each criterion applies only when set, so a null search or an empty ProjectSearchStub
        /// returns every project, deleted ones included, ordered by name.
        /// </summary>
        public List<IProject> SearchProjects(ITellaLinConnection connection, IProjectSearch projectSearch)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                IEnumerable<ProjectStub> projects = mapper.Select(typeof(ProjectStub), null).Cast<ProjectStub>();
                // This is a whole-name match that ignores case, not a substring search.
                if (projectSearch != null && !string.IsNullOrEmpty(projectSearch.ProjectName))
                    projects = projects.Where(p => string.Equals(p.ProjectName, projectSearch.ProjectName, StringComparison.OrdinalIgnoreCase));
                if (projectSearch != null && projectSearch.UserId != Guid.Empty)
                {
                    // Keeps only projects the user has at least one time entry for; the project
                    // ids are collected into a set once, so each project check is a lookup.
                    HashSet<Guid> used = new HashSet<Guid>(Entries(mapper, projectSearch.UserId).Select(e => e.ProjectId));
                    projects = projects.Where(p => used.Contains(p.Id));
                }
                // DateTime.MinValue marks an open start or end. For example, a project that ended
                // yesterday is dropped, and one with no end date stays.
                if (projectSearch != null && projectSearch.InTimeFrame)
                    projects = projects.Where(p => (p.StartDate == DateTime.MinValue || p.StartDate <= DateTime.Today)
                                                   && (p.EndDate == DateTime.MinValue || p.EndDate >= DateTime.Today));
                return projects.OrderBy(p => p.ProjectName).Cast<IProject>().ToList();
            }
        }

        public List<IProject> SearchActiveProjects(ITellaLinConnection connection, IProjectSearch searchCriteria)
        {
            // This filters only on the deleted flag, so projects closed through MarkProjectsAsDone
            // are left out as well.
            return SearchProjects(connection, searchCriteria).Where(p => !p.IsProjectDeleted).ToList();
        }

        public List<IProject> SearchAuthorizedProjects(ITellaLinConnection connection, IProjectSearch searchCriteria, Guid authorizedUserId)
        {
            // Also drops restricted projects that the given user has no allowing relation for.
            return SearchActiveProjects(connection, searchCriteria).Where(p => IsAuthorized(p, authorizedUserId)).ToList();
        }

        /// <summary>A project restricted in access may be used only by users whose relation allows it.</summary>
        private static bool IsAuthorized(IProject project, Guid userId)
        {
            if (!project.IsAccessRestricted)
                return true;
            IProjectUserRelation relation = Relation(project, userId);
            // A user with no relation to a restricted project is denied.
            return relation != null && relation.IsAllowedToUseProject == true;
        }

        private static IProjectUserRelation Relation(IProject project, Guid userId)
        {
            // When several relations exist for the user, the first one wins; a null UserRelations
            // list gives null.
            return project.UserRelations == null ? null : project.UserRelations.FirstOrDefault(r => r.UserId == userId);
        }

        public List<ILastUsedProject> SearchProjectsLastUsedByUser(ITellaLinConnection connection, Guid userId, int backDateDays)
        {
            // For example, backDateDays 7 on the 10th keeps combinations last updated from the 3rd
            // at midnight on. The comparison uses the entry's LastUpdate.
            DateTime since = DateTime.Today.AddDays(-backDateDays);
            return LastUsed(connection, userId).Where(p => p.LastUsed >= since).ToList();
        }

        public ILastUsedProject GetLastProjectUsedByUser(ITellaLinConnection connection, Guid userId)
        {
            // The list is newest first, so this is the combination of the most recently updated
            // entry; it is null when the user has no usable entries.
            return LastUsed(connection, userId).FirstOrDefault();
        }

        /// <summary>The project, task and description combinations of a user's entries, the latest booked first.</summary>
        private List<ILastUsedProject> LastUsed(ITellaLinConnection connection, Guid userId)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                // ToDictionary throws if two rows share an Id.
                Dictionary<Guid, ProjectStub> projects = mapper.Select(typeof(ProjectStub), null).Cast<ProjectStub>().ToDictionary(p => p.Id);
                Dictionary<Guid, string> tasks = TaskNames(projects.Values);
                // Entries of unknown or deleted projects are skipped. Sorting newest first before
                // grouping makes First() the latest entry of each project/task/description group,
                // and GroupBy keeps groups in the order of their first element, so the result
                // stays newest first.
                return Entries(mapper, userId)
                    .Where(e => projects.ContainsKey(e.ProjectId) && !projects[e.ProjectId].IsProjectDeleted)
                    .OrderByDescending(e => e.LastUpdate)
                    .GroupBy(e => new { e.ProjectId, e.TaskId, e.Description })
                    .Select(g => g.First())
                    .Select(e => (ILastUsedProject)new LastUsedProjectStub
                                     {
                                         ProjectId = e.ProjectId,
                                         ProjectName = projects[e.ProjectId].ProjectName,
                                         TaskId = e.TaskId,
                                         TaskName = tasks.ContainsKey(e.TaskId) ? tasks[e.TaskId] : null,
                                         Description = e.Description,
                                         LastUsed = e.LastUpdate
                                     })
                    .ToList();
            }
        }

        private static IEnumerable<TimeEntryStub> Entries(ObjectMapper mapper, Guid userId)
        {
            return mapper.Select(typeof(TimeEntryStub), new { UserId = userId }).Cast<TimeEntryStub>();
        }

        /// <summary>The descriptions of the projects' tasks by task id.</summary>
        internal static Dictionary<Guid, string> TaskNames(IEnumerable<ProjectStub> projects)
        {
            // Where several tasks share an id, the description of the first one met is kept.
            return projects.SelectMany(p => p.TaskList).GroupBy(t => t.Id).ToDictionary(g => g.Key, g => g.First().Description);
        }

        /// <summary>
        /// Validates the project, merges it with the stored row, then stores a ProjectStub clone
        /// and returns that clone. The passed project is changed in place as well: its task list,
        /// relations, relation project ids and IsNew.
        /// </summary>
        public IProject SaveProject(ITellaLinConnection connection, IProject project, Guid? targetUser = null)
        {
            // A name made only of spaces counts as missing.
            if (string.IsNullOrEmpty(project.ProjectName) || project.ProjectName.Trim().Length == 0)
                throw new ProjectNameIsRequiredException();
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                List<ProjectStub> projects = mapper.Select(typeof(ProjectStub), null).Cast<ProjectStub>().ToList();
                // Names are unique regardless of case. The project's own row is excluded, so
                // changing only the case of its own name passes.
                if (projects.Any(p => p.Id != project.Id && string.Equals(p.ProjectName, project.ProjectName, StringComparison.OrdinalIgnoreCase)))
                    throw new ProjectAlreadyExistsException(project.ProjectName);
                ProjectStub stored = projects.FirstOrDefault(p => p.Id == project.Id);
                // A project counts as new only when no row has its Id, whatever IsNew the caller
                // set; IsNew is overwritten below.
                bool isNew = stored == null;
                if (project.TaskList == null)
                    project.TaskList = new List<ITask>();
                if (stored != null)
                {
                    // Tasks left out are only marked deleted, as time entries may refer to them.
                    foreach (ITask task in ((IProject)stored).TaskList.Where(t => project.TaskList.All(n => n.Id != t.Id)))
                    {
                        // This keeps every task ever stored in the saved list. For example, stored
                        // tasks A and B with a new list of only A are saved as A plus B marked
                        // deleted.
                        task.IsDeleted = true;
                        project.TaskList.Add(task);
                    }
                }
                // ApplyProjects passes targetUser to save on behalf of another user; otherwise the
                // service's current user is used.
                Guid user = targetUser ?? CurrentUserId;
                // Only new projects get an automatic relation, and only when that user has none
                // yet, so the creator can use a project even if it is access restricted.
                if (isNew && user != Guid.Empty && Relation(project, user) == null)
                {
                    if (project.UserRelations == null)
                        project.UserRelations = new List<IProjectUserRelation>();
                    project.UserRelations.Add(new ProjectUserRelationStub { UserId = user, IsAllowedToUseProject = true });
                }
                // IsNew is set before Audit and the clone run, then reset on the passed project
                // once the row is stored.
                project.IsNew = isNew;
                Audit(project);
                ProjectStub stub = project.Clone<ProjectStub, IProject>();
                stub.ProjectId = stub.Id;
                // Tasks not yet bound to a project are bound to this one.
                foreach (ITask task in ((IProject)stub).TaskList.Where(t => t.ProjectId == Guid.Empty))
                    task.ProjectId = stub.Id;
                // Every relation is bound to this project's id.
                if (project.UserRelations != null)
                    foreach (IProjectUserRelation relation in project.UserRelations)
                        relation.ProjectId = stub.Id;
                mapper.Save(stub);
                project.IsNew = false;
                // The stored clone is returned, not the object that was passed in.
                return stub;
            }
        }

        public ITask LoadTaskByName(ITellaLinConnection connection, Guid projectId, string taskDescription)
        {
            // This call can create and store the common-task project if it is missing, so this
            // read can write.
            Guid defaultId = GetDefaultProjectId(connection);
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                // Ordering by p.Id == defaultId puts false first, so the given project is searched
                // before the common-task project. A name found in both resolves to the project's
                // own task.
                List<ProjectStub> projects = mapper.Select(typeof(ProjectStub), null).Cast<ProjectStub>()
                    .Where(p => p.Id == projectId || p.Id == defaultId).OrderBy(p => p.Id == defaultId).ToList();
                // Deleted tasks are skipped and case is ignored; the result is null when no task
                // matches.
                return projects.SelectMany(p => p.TaskList).FirstOrDefault(
                    t => !t.IsDeleted && string.Equals(t.Description, taskDescription, StringComparison.OrdinalIgnoreCase));
            }
        }

        public IProject LoadProject(ITellaLinConnection connection, Guid projectId, bool includeDeletedTasks = false)
        {
            IProject project = Load(connection, projectId);
            if (project == null)
                return null;
            if (!includeDeletedTasks)
                project.TaskList = project.TaskList.Where(t => !t.IsDeleted).ToList();
            // The connection's user takes precedence, and the service's current user is the
            // fallback when the connection has none.
            Guid user = connection.CurrentUserId != Guid.Empty ? connection.CurrentUserId : CurrentUserId;
            IProjectUserRelation relation = Relation(project, user);
            // A per-user hourly price replaces the project price on the returned object. For
            // example, a project price of 80 with a relation price of 95 returns 95.
            if (relation != null && relation.PricePerHour.HasValue)
                project.PricePerHour = relation.PricePerHour.Value;
            return project;
        }

        private ProjectStub Load(ITellaLinConnection connection, Guid projectId)
        {
            // Opens its own mapper for each call and returns the first row with the Id, or null.
            using (ObjectMapper mapper = CreateMapper(connection))
                return mapper.Select(typeof(ProjectStub), new { Id = projectId }).Cast<ProjectStub>().FirstOrDefault();
        }

        /// <summary>
        /// Removes a project. One that time entries refer to is only marked deleted; the common-task project
        /// and one that is being recorded right now can't be deleted.
        /// </summary>
        public void DeleteProject(ITellaLinConnection connection, Guid projectId)
        {
            ProjectStub project = Load(connection, projectId);
            if (project == null)
                return;
            bool isDefault = project.ProjectName == ProjectStub.DEFAULT_PROJECT;
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                // An active entry whose LogoffTime is still DateTime.MinValue is one that is still
                // being recorded. The common-task project is refused before the query runs.
                if (isDefault || mapper.Select(typeof(ActiveTimeEntryStub), new { ProjectId = projectId })
                                       .Cast<ActiveTimeEntryStub>().Any(a => a.LogoffTime == DateTime.MinValue))
                    throw new CantDeleteProjectException(project.ProjectName);
                // The row is deleted outright only when no time entry refers to it; otherwise only
                // its deleted flag is set and it stays in the database.
                if (mapper.Select(typeof(TimeEntryStub), new { ProjectId = projectId }).Count == 0)
                {
                    mapper.Delete(typeof(ProjectStub), new { Id = projectId });
                    return;
                }
                project.IsProjectDeleted = true;
                Audit(project);
                mapper.Save(project);
            }
        }

        public void MarkProjectsAsDone(ITellaLinConnection connection, IEnumerable<Guid> projectIds)
        {
            // Each project's deleted flag is set and it is saved through SaveProject, which runs
            // the name checks again. Unknown ids and the common-task project are skipped without
            // error, while DeleteProject throws for the latter. Running entries and time entries
            // are not checked here.
            foreach (Guid projectId in projectIds)
            {
                ProjectStub project = Load(connection, projectId);
                if (project == null || project.ProjectName == ProjectStub.DEFAULT_PROJECT)
                    continue;
                project.IsProjectDeleted = true;
                SaveProject(connection, project);
            }
        }

        public string GetProjectName(ITellaLinConnection connection, Guid projectId)
        {
            ProjectStub project = Load(connection, projectId);
            return project == null ? null : project.ProjectName;
        }

        /// <summary>
        /// Copies a project under a new id and name, undeleted. Only its undeleted tasks are
        /// carried over, as new TaskStub objects, together with copies of its user relations.
        /// SaveProject rejects the copy if the name is already taken, and the new id is returned.
        /// </summary>
        public Guid CopyProject(ITellaLinConnection connection, Guid projectId, string copiedProjectName)
        {
            IProject copy = Load(connection, projectId);
            copy.Id = copy.ProjectId = Guid.NewGuid();
            copy.IsNew = true;
            copy.ProjectName = copiedProjectName;
            copy.IsProjectDeleted = false;
            copy.TaskList = copy.TaskList.Where(t => !t.IsDeleted)
                .Select(t => (ITask)new TaskStub { Description = t.Description, ProjectId = copy.Id }).ToList();
            if (copy.UserRelations != null)
                copy.UserRelations = copy.UserRelations.Select(r => (IProjectUserRelation)new ProjectUserRelationStub
                    {
                        UserId = r.UserId,
                        IsAllowedToUseProject = r.IsAllowedToUseProject,
                        PricePerHour = r.PricePerHour,
                        MaxWorkingTime = r.MaxWorkingTime
                    }).ToList();
            return SaveProject(connection, copy).Id;
        }

        /// <summary>The id of the common-task project, which is created where the database lacks it.</summary>
        public Guid GetDefaultProjectId(ITellaLinConnection connection)
        {
            ProjectSearchStub search = new ProjectSearchStub { ProjectName = ProjectStub.DEFAULT_PROJECT };
            // The lookup matches the whole name ignoring case and includes deleted projects; the
            // first by name order wins.
            IProject project = SearchProjects(connection, search).FirstOrDefault();
            if (project == null)
            {
                project = CreateProject(connection);
                project.ProjectName = ProjectStub.DEFAULT_PROJECT;
                // Storing through SaveProject also relates the current user to the new common-task
                // project.
                project = SaveProject(connection, project);
            }
            return project.Id;
        }

        public List<ITask> GetCommonTasks(ITellaLinConnection connection)
        {
            // GetAllCommonTasks also returns deleted tasks; this keeps only the undeleted ones.
            return GetAllCommonTasks(connection).Where(t => !t.IsDeleted).ToList();
        }

        /// <summary>Stores the given common tasks; those left out are marked deleted (see SaveProject).</summary>
        public void SaveCommonTasks(ITellaLinConnection connection, IEnumerable<ITask> taskList)
        {
            IProject project = Load(connection, GetDefaultProjectId(connection));
            // The given list replaces the stored one, and SaveProject adds back any omitted tasks
            // as deleted.
            project.TaskList = taskList.ToList();
            SaveProject(connection, project);
        }

        public List<ITask> GetAllCommonTasks(ITellaLinConnection connection)
        {
            // GetDefaultProjectId creates the project if it is missing, so Load finds a row here.
            return Load(connection, GetDefaultProjectId(connection)).TaskList.ToList<ITask>();
        }

        public List<ITask> GetAllProjectTasks(ITellaLinConnection connection, Guid projectId)
        {
            ProjectStub project = Load(connection, projectId);
            // An unknown project gives an empty list; deleted tasks are included.
            return project == null ? new List<ITask>() : project.TaskList.ToList<ITask>();
        }

        public bool ActiveProjectsAvailable(ITellaLinConnection connection)
        {
            // True when any undeleted project other than the common-task one exists; access
            // restriction is not considered.
            return SearchActiveProjects(connection, new ProjectSearchStub()).Any(p => p.ProjectName != ProjectStub.DEFAULT_PROJECT);
        }

        public ITask LoadTask(ITellaLinConnection connection, Guid taskId)
        {
            // Scans every project's tasks and also returns a deleted task.
            using (ObjectMapper mapper = CreateMapper(connection))
                return mapper.Select(typeof(ProjectStub), null).Cast<ProjectStub>().SelectMany(p => p.TaskList).FirstOrDefault(t => t.Id == taskId);
        }

        public void ApplyProjects(ITellaLinConnection connection, Guid targetUserId, IEnumerable<IProject> projects,
                                  IEnumerable<ITask> newCommonTasks, out Dictionary<Guid, Guid> projectIdLookup,
                                  out Dictionary<Guid, Guid> taskIdLookup, Action<int, int> showProgressAction)
        {
            // projectIdLookup and taskIdLookup map each source id to the stored id it was matched
            // to or created as. Progress is reported once per source project as (done, total).
            projectIdLookup = new Dictionary<Guid, Guid>();
            taskIdLookup = new Dictionary<Guid, Guid>();
            // Null inputs are treated as empty lists.
            List<IProject> sources = (projects ?? new IProject[0]).ToList();
            List<ITask> commonSources = (newCommonTasks ?? new ITask[0]).ToList();

            // Common tasks: found by name, added when missing; those named like one the list marks deleted are deleted.
            IProject common = Load(connection, GetDefaultProjectId(connection));
            // Tasks are matched by description ignoring case, not by id; a stored common task that
            // has the same name as a source task marked deleted is deleted.
            foreach (ITask task in common.TaskList.Where(t => commonSources.Any(s => s.IsDeleted && SameName(s, t))))
                task.IsDeleted = true;
            // Match also copies each source task's deleted flag and adds tasks that are missing,
            // so the stored common tasks end up with the source flags.
            foreach (ITask source in commonSources)
                taskIdLookup[source.Id] = Match(common, source).Id;
            SaveProject(connection, common);

            // The targets are read once before the loop, so a project stored by this loop is not
            // offered as a match to a later source with the same name.
            List<IProject> targets = SearchProjects(connection, new ProjectSearchStub());
            for (int i = 0; i < sources.Count; i++)
            {
                IProject source = sources[i];
                if (source.ProjectName == ProjectStub.DEFAULT_PROJECT)
                {
                    // A source common-task project is mapped onto the local one and is not saved
                    // again here.
                    projectIdLookup[source.Id] = common.Id;
                    continue;
                }
                // A source is matched by id first, then by name ignoring case.
                IProject target = targets.FirstOrDefault(p => p.Id == source.Id)
                                  ?? targets.FirstOrDefault(p => string.Equals(p.ProjectName, source.ProjectName, StringComparison.OrdinalIgnoreCase));
                ProjectStub project = source.Clone<ProjectStub, IProject>();
                // A matched project keeps its stored id; an unmatched one keeps the source id.
                project.Id = project.ProjectId = target != null ? target.Id : source.Id;
                project.IsNew = target == null;
                if (target != null)
                {
                    // Creation data comes from the stored row, and every other field comes from
                    // the source.
                    project.Created = target.Created;
                    project.CreatedBy = target.CreatedBy;
                }
                IProject result = project;
                // Relations and tasks come from the stored project, not the source. An unmatched
                // project starts with no relations and an empty task list, and the source tasks
                // are then merged in by name.
                result.UserRelations = target != null ? target.UserRelations : null;
                result.TaskList = target != null ? target.TaskList : new List<ITask>();
                List<ITask> sourceTasks = source.TaskList ?? new List<ITask>();
                // For example, stored tasks A and B with source tasks A and C leave A, mark B
                // deleted and add C.
                foreach (ITask task in result.TaskList.Where(t => !sourceTasks.Any(s => SameName(s, t))))
                    task.IsDeleted = true;
                foreach (ITask task in sourceTasks)
                    taskIdLookup[task.Id] = Match(result, task).Id;
                // The target user gets an allowing relation only when it has none; an existing
                // relation is left as it is, even one that does not allow use.
                if (Relation(result, targetUserId) == null)
                {
                    result.UserRelations = result.UserRelations ?? new List<IProjectUserRelation>();
                    result.UserRelations.Add(new ProjectUserRelationStub { UserId = targetUserId, IsAllowedToUseProject = true });
                }
                // targetUserId is passed so that SaveProject checks relations for the same user.
                SaveProject(connection, result, targetUserId);
                // result.Id is either the matched target's id or the source id set above.
                projectIdLookup[source.Id] = result.Id;
                if (showProgressAction != null)
                    showProgressAction(i + 1, sources.Count);
            }
        }

        private static bool SameName(ITask source, ITask target)
        {
            return string.Equals(source.Description, target.Description, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The project's task named like the source (undeleted again), or a new one added to it.</summary>
        private static ITask Match(IProject project, ITask source)
        {
            // Undeleted tasks sort first, so a live task is chosen over a deleted one with the
            // same name.
            ITask task = project.TaskList.OrderBy(t => t.IsDeleted).FirstOrDefault(t => SameName(source, t));
            if (task == null)
                project.TaskList.Add(task = new TaskStub { Description = source.Description, ProjectId = project.Id });
            // The source flag always wins, so a deleted stored task comes back to life when the
            // source task is live.
            task.IsDeleted = source.IsDeleted;
            return task;
        }
    }
}
