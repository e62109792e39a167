using System;
using System.Xml.Serialization;
using TellaLin.Dao.Core;

namespace PrilaVia.Model.PublicHolidays
{
	/// <summary>What all holiday stubs share: name, years of validity and copying.</summary>
	[Serializable]
	[XmlInclude(typeof(FixHolidayStub)), XmlInclude(typeof(WeekdayAfterDateStub)), XmlInclude(typeof(NumberedWeekdayStub)),
	 XmlInclude(typeof(WeekdayAfterHolidayStub)), XmlInclude(typeof(EasterDayStub)), XmlInclude(typeof(EasterMondayStub)),
	 XmlInclude(typeof(GoodFridayStub)), XmlInclude(typeof(AscensionStub)), XmlInclude(typeof(PentecostStub)),
	 XmlInclude(typeof(CorpusChristiStub)), XmlInclude(typeof(AshWednesdayStub)), XmlInclude(typeof(ShroveTuesdayStub))]
	public abstract class OfficialHolidayStub : EntityStub, IOfficialHoliday
	{
		public string Name { get; set; }
		public int? ValidSinceYear { get; set; }
		public int? ValidUntilYear { get; set; }

		public bool IsValidFor(int year)
		{
			return !(year < ValidSinceYear || year > ValidUntilYear);
		}

		public string ValidationInformation
		{
			get
			{
				if (!ValidSinceYear.HasValue && !ValidUntilYear.HasValue)
					return string.Empty;
				return (ValidSinceYear + " - " + ValidUntilYear).Trim();
			}
		}

		public abstract DateTime GetDate(int year);

		/// <summary>A copy with a new Id, to be stored as a holiday of its own.</summary>
		public IOfficialHoliday Copy()
		{
			OfficialHolidayStub copy = (OfficialHolidayStub)MemberwiseClone();
			copy.Id = Guid.NewGuid();
			copy.IsNew = true;
			return copy;
		}

		/// <summary>
		/// The number-th weekDay (0 = Sunday, as DayOfWeek) counted from start on, or backwards
		/// from start when revers; start itself counts.
		/// </summary>
		protected static DateTime FindWeekday(DateTime start, int weekDay, int number, bool revers)
		{
			int sign = revers ? -1 : 1;
			int days = (sign * (weekDay - (int)start.DayOfWeek) + 7) % 7;
			return start.AddDays(sign * (days + 7 * (number - 1)));
		}
	}
}
