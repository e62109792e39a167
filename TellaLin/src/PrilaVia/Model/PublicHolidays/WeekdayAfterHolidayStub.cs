using System;

namespace PrilaVia.Model.PublicHolidays
{
	/// <summary>The Number-th WeekDay (0 = Sunday) after Easter Sunday, before it when Revers.</summary>
	[Serializable]
	public class WeekdayAfterHolidayStub : OfficialHolidayStub, IWeekdayAfterHoliday
	{
		public bool Revers { get; set; }
		public int Number { get; set; }
		public int WeekDay { get; set; }

		public override DateTime GetDate(int year)
		{
			return FindWeekday(EasterHolidayStub.EasterSunday(year).AddDays(Revers ? -1 : 1), WeekDay, Number, Revers);
		}
	}
}
