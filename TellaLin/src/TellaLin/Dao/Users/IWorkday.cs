/*
 * One day's work plan: whether work is due, and either a fixed number of hours or a begin-to-end
 * time frame. It also holds standard and extended break rules, and implementations compute the two
 * read-only Estimated values.
 */
using System;

using TellaLin.Dao.Core;

namespace TellaLin.Dao.Users
{
	public interface IWorkday : IEntity
	{
		bool HasToWork { get; set; }
		double WorkTime { get; set; }
		bool IsTimeFrameDefined { get; set; }
		DateTime BeginOfWork { get; set; }
		DateTime EndOfWork { get; set; }
		bool IsBreakDefined { get; set; }
		double BreakTime { get; set; }
		double ForceBreakAbove { get; set; }
		bool IsExtendedBreakDefined { get; set; }
		double ExtendedBreakTime { get; set; }
		double ForceExtendedBreakAbove { get; set; }
		double EstimatedWorkTime { get; }
		double EstimatedBreakTime { get; }
	}
}
