/*
 * Task entity tied to a project through ProjectId, with a deleted flag.
 */
using System;

using TellaLin.Dao.Core;

namespace TellaLin.Dao.Projects
{
	public interface ITask : IEntity
	{
		string Description { get; set; }
		bool IsDeleted { get; set; }
		Guid ProjectId { get; set; }
	}
}
