/*
 * Keeps all of a district's holidays in one list and shows it in three ways: raw through
 * IDistrict, as stub classes for XML, and split by kind through typed properties. Each typed
 * getter filters the list by interface. Each typed setter rebuilds the list, swapping out only
 * that kind and keeping the other entries in their order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using TellaLin.Dao.Core;

namespace PrilaVia.Model.PublicHolidays
{
	/// <summary>
	/// OfficialHolidays holds all holidays of the district; the typed properties read and replace
	/// their kind of holiday in it.
	/// </summary>
	[Serializable]
	public class DistrictStub : EntityStub, IDistrict
	{
		private List<IOfficialHoliday> officialHolidays = new List<IOfficialHoliday>();

		public string Name { get; set; }

		List<IOfficialHoliday> IDistrict.OfficialHolidays
		{
			get { return officialHolidays; }
			set { officialHolidays = value; }
		}

		/// <summary>All holidays as their stub classes, for the XML serializer.</summary>
		public OfficialHolidayStub[] Holidays
		{
			// Throws InvalidCastException if the list holds a holiday that is not an
			// OfficialHolidayStub.
			get { return officialHolidays.Cast<OfficialHolidayStub>().ToArray(); }
			// A null array becomes an empty list.
			set { officialHolidays = new List<IOfficialHoliday>(value ?? new OfficialHolidayStub[0]); }
		}

		[XmlIgnore]
		public IEasterDay EasterDay
		{
			get { return Get<IEasterDay>().FirstOrDefault(); }
			// Setting a value replaces every earlier Easter Sunday entry. Setting null removes
			// them all, because Set drops null items. When several exist, the getter returns the
			// first.
			set { Set(new[] { value }); }
		}

		[XmlIgnore]
		public IEasterMonday EasterMonday
		{
			get { return Get<IEasterMonday>().FirstOrDefault(); }
			set { Set(new[] { value }); }
		}

		[XmlIgnore]
		public IAscension Ascension
		{
			get { return Get<IAscension>().FirstOrDefault(); }
			set { Set(new[] { value }); }
		}

		[XmlIgnore]
		public IAshWednesday AshWednesday
		{
			get { return Get<IAshWednesday>().FirstOrDefault(); }
			set { Set(new[] { value }); }
		}

		[XmlIgnore]
		public ICorpusChristi CorpusChristi
		{
			get { return Get<ICorpusChristi>().FirstOrDefault(); }
			set { Set(new[] { value }); }
		}

		[XmlIgnore]
		public IGoodFriday GoodFriday
		{
			get { return Get<IGoodFriday>().FirstOrDefault(); }
			set { Set(new[] { value }); }
		}

		[XmlIgnore]
		public IPentecost Pentecost
		{
			get { return Get<IPentecost>().FirstOrDefault(); }
			set { Set(new[] { value }); }
		}

		[XmlIgnore]
		public IShroveTuesday ShroveTuesday
		{
			get { return Get<IShroveTuesday>().FirstOrDefault(); }
			set { Set(new[] { value }); }
		}

		[XmlIgnore]
		public IFixHoliday[] FixHolidays
		{
			get { return Get<IFixHoliday>(); }
			set { Set(value); }
		}

		[XmlIgnore]
		public INumberedWeekday[] NumberedWeekdays
		{
			get { return Get<INumberedWeekday>(); }
			set { Set(value); }
		}

		[XmlIgnore]
		public IWeekdayAfterDate[] WeekdayAfterDate
		{
			get { return Get<IWeekdayAfterDate>(); }
			set { Set(value); }
		}

		[XmlIgnore]
		public IWeekdayAfterHoliday[] WeekdayAfterEastern
		{
			get { return Get<IWeekdayAfterHoliday>(); }
			set { Set(value); }
		}

		// A weekday after a date is also an IFixHoliday, but belongs to WeekdayAfterDate only.
		private static bool IsKind<T>(IOfficialHoliday holiday)
		{
			// Because of this exclusion, setting FixHolidays leaves weekday-after-date entries in
			// place, and FixHolidays never returns them.
			return holiday is T && !(typeof(T) == typeof(IFixHoliday) && holiday is IWeekdayAfterDate);
		}

		private T[] Get<T>()
		{
			return officialHolidays.Where(IsKind<T>).Cast<T>().ToArray();
		}

		// Builds a new list, so a list shared with a clone's source stays untouched.
		private void Set<T>(IEnumerable<T> holidays)
		{
			// Holidays of other kinds keep their places at the front, and the new ones are
			// appended at the end.
			officialHolidays = officialHolidays.Where(h => !IsKind<T>(h))
				.Concat((holidays ?? new T[0]).Where(h => h != null).Cast<IOfficialHoliday>()).ToList();
		}
	}
}
