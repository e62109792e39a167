/*
 * Search criteria for holidays: a start and end date plus the country and district ids to filter
 * by.
 */
using System;
using TellaLin.Dao.Core;

namespace PrilaVia.Model.PublicHolidays
{
	[Serializable]
	public class HolidaySearchStub : SearchCriteriaStub, IHolidaySearch
	{
		public DateTime EndRange { get; set; }
		public DateTime StartRange { get; set; }
		public Guid CountryId { get; set; }
		public Guid DistrictId { get; set; }
	}
}
