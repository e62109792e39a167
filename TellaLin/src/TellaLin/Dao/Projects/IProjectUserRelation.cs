/*
 * Per-user project settings; the nullable values let a relation leave permission, price or time
 * limit unset.
 */
using System;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Projects
{
	public interface IProjectUserRelation : IEntity
	{
		Guid ProjectId { get; set; }
		Guid UserId { get; set; }
		bool? IsAllowedToUseProject { get; set; }
		double? PricePerHour { get; set; }
		double? MaxWorkingTime { get; set; }
	}
}
