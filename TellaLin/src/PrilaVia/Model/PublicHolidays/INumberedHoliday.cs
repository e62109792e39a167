/*
 * Holiday rule that carries a number and a Revers flag beside its base members.
 */
using TellaLin.Dao.Core;

namespace PrilaVia.Model.PublicHolidays
{
	public interface INumberedHoliday : IOfficialHoliday
	{
		bool Revers
		{
			get;
			set;
		}
		int Number
		{
			get;
			set;
		}
	}
}
