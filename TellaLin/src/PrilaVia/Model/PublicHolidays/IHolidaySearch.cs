/*
 * Search criteria selecting holidays within a date range for one country and district.
 */
using System;

using TellaLin.Dao.Core;

namespace PrilaVia.Model.PublicHolidays
{
	public interface IHolidaySearch : ISearchCriteria
	{
		DateTime EndRange { get; set; }
		DateTime StartRange { get; set; }
		Guid CountryId { get; set; }
		Guid DistrictId{get;set;}
	}
}
