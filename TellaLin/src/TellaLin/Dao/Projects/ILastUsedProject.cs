/*
 * Pairs a project with a task, a description and a last-used time; it carries no entity Id.
 */
using System;

namespace TellaLin.Dao.Projects
{
	public interface ILastUsedProject
	{
		Guid ProjectId { get; set; }
		string ProjectName { get; set; }
		Guid TaskId { get; set; }
		string TaskName { get; set; }
		string Description { get; set; }
		DateTime LastUsed { get; set; }
	}
}
