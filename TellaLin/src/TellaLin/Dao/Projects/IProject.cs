/*
 * Audited project record with billing data (currency, hourly price, VAT), display colors, a start
 * and end date, its tasks and per-user relations. ProjectId is separate from the inherited Id.
 * IsProjectTimeLimited is read-only, and MaxWorkingTime may be null.
 */
using System;
using System.Collections.Generic;

using TellaLin.Dao.Core;

namespace TellaLin.Dao.Projects
{
	public interface IProject : IAuditEntity
	{
		Guid ProjectId { get; set; }
		string Currency { get; set; }
		double PricePerHour { get; set; }
		double Vat { get; set; }
		long TextColor { get; set; }
		long BackgroundColor { get; set; }
		string ProjectName { get; set; }
		string ProjectDescription { get; set; }
		bool IsProjectDeleted { get; set; }
		bool IsProjectTimeLimited { get; }
		DateTime StartDate { get; set; }
		DateTime EndDate { get; set; }
		List<ITask> TaskList { get; set; }
		bool IsAccessRestricted { get; set; }
		List<IProjectUserRelation> UserRelations { get; set; }

	    double? MaxWorkingTime { get; set; }
	}
}
