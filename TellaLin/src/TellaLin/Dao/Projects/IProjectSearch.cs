/*
 * Project query criteria: name, user, a time-frame flag, and whether to include tasks.
 */
using System;

using TellaLin.Dao.Core;

namespace TellaLin.Dao.Projects
{
	public interface IProjectSearch : ISearchCriteria
	{
		string ProjectName { get; set; }
		Guid UserId { get; set; }
		bool InTimeFrame { get; set; }
		bool EnrichWithTasks { get; set; }
	}
}
