/*
 * Country as kept in the holiday XML file. Its districts live in one list. The serializer reaches
 * that list through DistrictList, and Districts is hidden from XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using PrilaVia.Data;

namespace PrilaVia.Model.PublicHolidays.Xml
{
	/// <summary>A country as the holiday XML file keeps it, with its districts.</summary>
	[Serializable]
	[Table("Country")]
	public class Country : District, ICountry
	{
		private List<IDistrict> districts = new List<IDistrict>();

		public string Culture { get; set; }

		[XmlIgnore]
		public List<IDistrict> Districts
		{
			get { return districts; }
			set { districts = value; }
		}

		public District[] DistrictList
		{
			// Throws if a district in the list is not of class District. A null array set below
			// becomes an empty list.
			get { return districts.Cast<District>().ToArray(); }
			set { districts = new List<IDistrict>(value ?? new District[0]); }
		}
	}
}
