/*
 * Checks the date rules of the holiday stubs for fixed years: Easter-based feasts, the nth or last
 * weekday of a month, a weekday on or after a date or a holiday, and the year range of a fixed
 * holiday.
 */
using System;
using PrilaVia.Model.PublicHolidays;
using NUnit.Framework;

namespace TellaLin.Facade.NUnits
{
	[TestFixture]
	public class HolidayRulesTest
	{
		[Test]
		public void EasterFamily()
		{
			// Easter 2024 is 31 March, so Easter Monday is 1 April. Easter 2025 is 20 April, and
			// Pentecost 49 days later is 8 June.
			Assert.AreEqual(new DateTime(2024, 4, 1), new EasterMondayStub().GetDate(2024));
			Assert.AreEqual(new DateTime(2025, 6, 8), new PentecostStub().GetDate(2025));
		}

		[Test]
		public void NumberedWeekday()
		{
			// WeekDay 1 = Sunday, as HolidayForm stores it: 4th Thursday of November, last Monday of May
			var holiday = new NumberedWeekdayStub { WeekDay = 5, Number = 4, Month = 11 };
			// With 1 = Sunday, 5 is Thursday; November 2024 starts on a Friday, so its Thursdays
			// are the 7th, 14th, 21st and 28th. Revers counts from the month's end: 2 is Monday,
			// and the last Monday of May 2024 is the 27th.
			Assert.AreEqual(new DateTime(2024, 11, 28), holiday.GetDate(2024));
			holiday = new NumberedWeekdayStub { WeekDay = 2, Number = 1, Month = 5, Revers = true };
			Assert.AreEqual(new DateTime(2024, 5, 27), holiday.GetDate(2024));
		}

		[Test]
		public void WeekdayAfterDate()
		{
			// This stub takes DayOfWeek numbering (Saturday = 6), not NumberedWeekday's 1 =
			// Sunday. 20 June 2024 is a Thursday, which gives 22 June. In 2026 the 20th is itself
			// a Saturday and is kept.
			var midsummer = new WeekdayAfterDateStub { WeekDay = (int)DayOfWeek.Saturday, Day = 20, Month = 6 };
			Assert.AreEqual(new DateTime(2024, 6, 22), midsummer.GetDate(2024));
			Assert.AreEqual(new DateTime(2026, 6, 20), midsummer.GetDate(2026));
		}

		[Test]
		public void WeekdayAfterEaster()
		{
			var holiday = new WeekdayAfterHolidayStub { WeekDay = (int)DayOfWeek.Sunday, Number = 1 };
			// The expected dates put the base on Easter 2024, Sunday 31 March: the first Sunday
			// after it is 7 April, and with Revers the Thursday before it is 28 March.
			Assert.AreEqual(new DateTime(2024, 4, 7), holiday.GetDate(2024));
			holiday = new WeekdayAfterHolidayStub { WeekDay = (int)DayOfWeek.Thursday, Number = 1, Revers = true };
			Assert.AreEqual(new DateTime(2024, 3, 28), holiday.GetDate(2024));
		}

		[Test]
		public void FixHolidayValidity()
		{
			var holiday = new FixHolidayStub { Day = 3, Month = 10, ValidSinceYear = 1990, ValidUntilYear = 2000 };
			Assert.AreEqual(new DateTime(1995, 10, 3), holiday.GetDate(1995));
			// Both bounds are inclusive, and a null ValidUntilYear leaves the range open upward.
			Assert.IsTrue(holiday.IsValidFor(1990) && holiday.IsValidFor(2000));
			Assert.IsFalse(holiday.IsValidFor(1989) || holiday.IsValidFor(2001));
			holiday.ValidUntilYear = null;
			Assert.IsTrue(holiday.IsValidFor(3000));
		}
	}
}
