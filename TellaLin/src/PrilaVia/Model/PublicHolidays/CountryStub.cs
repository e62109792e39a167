/*
 * Country stub: a district that also holds a culture and a list of districts. The list is shown
 * raw through ICountry and as copies through Districts.
 */
using System;
using System.Collections.Generic;
using PrilaVia.Data.Util;
using PrilaVia.Utils;

namespace PrilaVia.Model.PublicHolidays
{
	[Serializable]
	public class CountryStub : DistrictStub, ICountry
	{
		private List<IDistrict> districts = new List<IDistrict>();

		public string Culture { get; set; }

		List<IDistrict> ICountry.Districts
		{
			get { return districts; }
			set { districts = value; }
		}

		public DistrictStub[] Districts
		{
			// Each read builds new DistrictStub copies, so changing an element leaves the stored
			// districts unchanged.
			get { return ObjectHelper.CloneCollection<DistrictStub, IDistrict>(districts).ToArray(); }
			// A null array stores null. ICountry.Districts then returns null, while this getter
			// returns an empty array.
			set { districts = value != null ? new List<IDistrict>(new ListAdapter<IDistrict>(value)) : null; }
		}
	}
}
