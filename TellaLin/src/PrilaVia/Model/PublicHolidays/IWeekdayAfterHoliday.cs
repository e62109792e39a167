/*
 * Numbered holiday rule that also names a weekday.
 */
namespace PrilaVia.Model.PublicHolidays
{
	public interface IWeekdayAfterHoliday : INumberedHoliday
	{
		int WeekDay
		{
			get;
			set;
		}
	}
}
