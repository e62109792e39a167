/*
 * Fixed day-and-month holiday rule that also names a weekday.
 */
namespace PrilaVia.Model.PublicHolidays
{
	public interface IWeekdayAfterDate : IFixHoliday
	{
		int WeekDay
		{
			get;
			set;
		}
	}
}
