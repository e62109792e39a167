using System;

namespace PrilaVia.Model.PublicHolidays
{
	/// <summary>A holiday a fixed number of days from Easter Sunday.</summary>
	[Serializable]
	public abstract class EasterHolidayStub : OfficialHolidayStub
	{
		private readonly int offset;

		protected EasterHolidayStub(int offset)
		{
			this.offset = offset;
		}

		public override DateTime GetDate(int year)
		{
			return EasterSunday(year).AddDays(offset);
		}

		/// <summary>Easter Sunday by the Gregorian computus (Meeus/Jones/Butcher).</summary>
		public static DateTime EasterSunday(int year)
		{
			int a = year % 19, b = year / 100, c = year % 100;
			int h = (19 * a + b - b / 4 - (b - (b + 8) / 25 + 1) / 3 + 15) % 30;
			int l = (32 + 2 * (b % 4) + 2 * (c / 4) - h - c % 4) % 7;
			int m = (a + 11 * h + 22 * l) / 451;
			int n = h + l - 7 * m + 114;
			return new DateTime(year, n / 31, n % 31 + 1);
		}
	}
}
