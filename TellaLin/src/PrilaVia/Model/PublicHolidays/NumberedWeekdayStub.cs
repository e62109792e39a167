using System;

namespace PrilaVia.Model.PublicHolidays
{
	/// <summary>
	/// The Number-th WeekDay of Month, counted from the month's end when Revers. WeekDay is
	/// 1 = Sunday .. 7 = Saturday, as the HolidayForm stores it.
	/// </summary>
	[Serializable]
	public class NumberedWeekdayStub : OfficialHolidayStub, INumberedWeekday
	{
		public bool Revers { get; set; }
		public int Number { get; set; }
		public int WeekDay { get; set; }
		public int Month { get; set; }

		public override DateTime GetDate(int year)
		{
			DateTime start = new DateTime(year, Month, Revers ? DateTime.DaysInMonth(year, Month) : 1);
			return FindWeekday(start, WeekDay - 1, Number, Revers);
		}
	}
}
