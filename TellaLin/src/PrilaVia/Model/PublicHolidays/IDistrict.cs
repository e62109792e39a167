/*
 * Describes a region's holiday calendar as a named entity. It holds a general list of official
 * holidays, separate slots for each movable feast from Ash Wednesday to Corpus Christi, and arrays
 * for fixed-date rules, numbered weekdays, weekdays after a date and weekdays after a holiday.
 */
using System.Collections.Generic;
using TellaLin.Dao.Core;

namespace PrilaVia.Model.PublicHolidays
{
	public interface IDistrict : IEntity
	{
		string Name
		{
			get;
			set;
		}
		List<IOfficialHoliday> OfficialHolidays
		{
			get;
			set;
		}
		IEasterDay EasterDay
		{
			get;
			set;
		}
		IEasterMonday EasterMonday
		{
			get;
			set;
		}
		IAscension Ascension
		{
			get;
			set;
		}
		IAshWednesday AshWednesday
		{
			get;
			set;
		}
		ICorpusChristi CorpusChristi
		{
			get;
			set;
		}
		IGoodFriday GoodFriday
		{
			get;
			set;
		}
		IPentecost Pentecost
		{
			get;
			set;
		}
		IShroveTuesday ShroveTuesday
		{
			get;
			set;
		}
		IFixHoliday[] FixHolidays
		{
			get;
			set;
		}
		INumberedWeekday[] NumberedWeekdays
		{
			get;
			set;
		}
		IWeekdayAfterDate[] WeekdayAfterDate
		{
			get;
			set;
		}
		IWeekdayAfterHoliday[] WeekdayAfterEastern
		{
			get;
			set;
		}
	}
}
