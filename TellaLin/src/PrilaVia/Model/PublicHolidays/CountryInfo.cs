/*
 * Pairs a country id with a district id in one serializable value.
 */
using System;

namespace PrilaVia.Model.PublicHolidays
{
	[Serializable]
	public struct CountryInfo
	{
		public Guid CountryId, DistrictId;
	}
}
