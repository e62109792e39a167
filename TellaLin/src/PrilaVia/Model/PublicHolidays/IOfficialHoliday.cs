/*
 * Base contract for every holiday rule: a name, an optional span of valid years, a date for a
 * given year, and Copy.
 */
using System;
using TellaLin.Dao.Core;

namespace PrilaVia.Model.PublicHolidays
{
	public interface IOfficialHoliday : IEntity
	{
		string Name
		{
			get;
			set;
		}

		int? ValidSinceYear
		{
			get;
			set;
		}

		int? ValidUntilYear
		{
			get;
			set;
		}

		bool IsValidFor(int year);
		string ValidationInformation { get; }

		DateTime GetDate(int year);
		IOfficialHoliday Copy();
	}
}
