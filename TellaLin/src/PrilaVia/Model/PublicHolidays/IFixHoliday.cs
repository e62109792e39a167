/*
 * Holiday rule identified by a day number and a month number.
 */
using TellaLin.Dao.Core;

namespace PrilaVia.Model.PublicHolidays
{
	public interface IFixHoliday : IOfficialHoliday, IEntity
	{
		int Day
		{
			get;
			set;
		}
		int Month
		{
			get;
			set;
		}
	}
}
