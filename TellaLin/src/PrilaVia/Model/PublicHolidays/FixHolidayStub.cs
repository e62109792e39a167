/*
 * Holiday on the same day and month each year. An impossible date such as 30 February throws.
 */
using System;

namespace PrilaVia.Model.PublicHolidays
{
	[Serializable]
	public class FixHolidayStub : OfficialHolidayStub, IFixHoliday
	{
		public int Day { get; set; }
		public int Month { get; set; }

		public override DateTime GetDate(int year)
		{
			return new DateTime(year, Month, Day);
		}
	}
}
