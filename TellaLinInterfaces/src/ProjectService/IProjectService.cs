using System;
using System.Collections.Generic;
using TellaLin.Dao;
using TellaLin.Dao.Projects;
using TellaLin.Interfaces.Core;

namespace TellaLin.Interfaces.ProjectService
{
	/// <summary>
	/// Interface that description transactions involved in Project related tasks
	/// </summary>
	public interface IProjectService : ITellaLinService
	{
		#region Methods

		IProject CreateProject(ITellaLinConnection connection);

		/// <summary>
		/// Retrieves a list of projects based on the projectSearch criteria passed in the parameter and the access right for user
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <param name="searchCriteria">ProjectSearch object with search criterias.</param>
		/// <param name="authorizedUserId">Id of authorized user to get project for</param>
		/// <returns>List with Project 'Lite' Value objects.</returns>
		List<IProject> SearchAuthorizedProjects(ITellaLinConnection connection, IProjectSearch searchCriteria, Guid authorizedUserId);

		/// <summary>
		/// Retrieves a list of projects based on the projectSearch criteria passed in the parameter.
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <param name="searchCriteria">ProjectSearch object with search criterias.</param>
		/// <returns>List with Project 'Lite' Value objects.</returns>
		List<IProject> SearchActiveProjects(ITellaLinConnection connection, IProjectSearch searchCriteria);


		List<IProject> SearchProjects(ITellaLinConnection connection, IProjectSearch projectSearch);

		List<ILastUsedProject> SearchProjectsLastUsedByUser(ITellaLinConnection connection, Guid userId, int backDateDays);

		/// <summary>
		///  Saves a project
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <param name="project">Project to save</param>
		/// <param name="targetUser">User to assign new project to, by default current user</param>
		/// <returns>The saved project</returns>
		IProject SaveProject(ITellaLinConnection connection, IProject project, Guid? targetUser = null);

		/// <summary>
		/// Retrieves an task object with data for a specific task that has a given name within a given project
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <param name="projectId">>Id of the project the task should be looked up for</param>
		/// <param name="taskDescription">Description of the task that should be loaded.</param>
		/// <returns>A task v alue object with load data or in case no task how that name existed null.</returns>
		ITask LoadTaskByName(ITellaLinConnection connection, Guid projectId, String taskDescription);

		/// <summary>
		/// Loads the an existing project from the data store.
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <param name="projectId">Id of the project to load.</param>		
		/// <param name="includeDeletedTasks">Flag if deleted tasks should be loaded with the project</param>
		/// <returns>A project containing the specific project data.</returns>
		IProject LoadProject(ITellaLinConnection connection, Guid projectId, bool includeDeletedTasks = false);

		/// <summary>
		/// Returns the last project a user was assigned.
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <param name="userId">The user to whom the last assign project should be retrieved.</param>
		/// <returns></returns>
		ILastUsedProject GetLastProjectUsedByUser(ITellaLinConnection connection, Guid userId);

		/// <summary>
		/// Deletes the project and its project-user references in the database.
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <param name="projectId">Id of the project to delete.</param>
		void DeleteProject(ITellaLinConnection connection, Guid projectId);

		/// <summary>
		/// Gets the name of a project
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <param name="projectId">ID of project</param>
		/// <returns>Name of project</returns>
		String GetProjectName(ITellaLinConnection connection, Guid projectId);

		/// <summary>
		/// Copies the project and its tasks and gives it a new name.
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <param name="projectId">The ID of the project that should be copied.</param>
		/// <param name="copiedProjectName">The name of the newly created project.</param>
		/// <returns>ID of the newly created project.</returns>
		Guid CopyProject(ITellaLinConnection connection, Guid projectId, String copiedProjectName);

		/// <summary>
		/// Gets the ID of the project that contains the default tasks that are not bound to a specific project (using the DATABASE_BASE_PROJECT GUID).
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <returns>ID of project.</returns>
		Guid GetDefaultProjectId(ITellaLinConnection connection);

		/// <summary>
		/// Gets tasks that are not bound to a specific project (using the DATABASE_BASE_PROJECT GUID).
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <returns>List of tasks.</returns>
		List<ITask> GetCommonTasks(ITellaLinConnection connection);

		/// <summary>
		/// Saves common tasks to the Target database
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <param name="taskList">List containg the common tasks</param>
		void SaveCommonTasks(ITellaLinConnection connection, IEnumerable<ITask> taskList);

		/// <summary>
		/// Gets a list of commonTask (a task not bound to any project)
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <returns>List of task value objects</returns>
		List<ITask> GetAllCommonTasks(ITellaLinConnection connection);

		/// <summary>
		/// for a given project all the tasks are loaded that are bound to this project
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <param name="projectId">ID of project to load tasks from</param>
		/// <returns>A list of tasks</returns>
		List<ITask> GetAllProjectTasks(ITellaLinConnection connection, Guid projectId);

		bool ActiveProjectsAvailable(ITellaLinConnection connection);

		ITask LoadTask(ITellaLinConnection connection, Guid taskId);
		void MarkProjectsAsDone(ITellaLinConnection connection, IEnumerable<Guid> projectIds);

		#endregion
	}
}
