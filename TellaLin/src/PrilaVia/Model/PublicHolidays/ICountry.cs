/*
 * A country is a district that also holds child districts and a culture string.
 */
using System.Collections.Generic;
using TellaLin.Dao.Core;

namespace PrilaVia.Model.PublicHolidays
{
	public interface ICountry : IDistrict
	{
		List<IDistrict> Districts
		{
			get;
			set;
		}
		string Culture
		{
			get;
			set;
		}
	}
}
