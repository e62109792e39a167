using System;

namespace PrilaVia.Model.PublicHolidays
{
	/// <summary>The first WeekDay (0 = Sunday) on or after Day.Month.</summary>
	[Serializable]
	public class WeekdayAfterDateStub : FixHolidayStub, IWeekdayAfterDate
	{
		public int WeekDay { get; set; }

		public override DateTime GetDate(int year)
		{
			return FindWeekday(base.GetDate(year), WeekDay, 1, false);
		}
	}
}
