/*
 * Weekly working-time pattern valid from a given date, with workdays and hours per week and one
 * workday definition for each day from Monday to Sunday. DisplayName is read-only.
 */
using System;

using TellaLin.Dao.Core;

namespace TellaLin.Dao.Users
{
	public interface IWorkModel : IEntity
	{
		string DisplayName { get; }
		DateTime ValidSince { get; set; }
		int WorkdaysPerWeek { get; set; }
		double HoursPerWeek { get; set; }
		IWorkday Monday { get; set; }
		IWorkday Tuesday { get; set; }
		IWorkday Wednesday { get; set; }
		IWorkday Thursday { get; set; }
		IWorkday Friday { get; set; }
		IWorkday Saturday { get; set; }
		IWorkday Sunday { get; set; }
	}
}
