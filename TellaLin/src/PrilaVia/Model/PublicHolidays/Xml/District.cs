using System;
using System.Linq;
using PrilaVia.Data;

namespace PrilaVia.Model.PublicHolidays.Xml
{
	/// <summary>A district as the holiday XML file keeps it.</summary>
	[Serializable]
	[Table("District")]
	public class District : DistrictStub
	{
		/// <summary>Replaces every holiday by a copy of its stub class, with the same Id, which the serializer can write.</summary>
		public void ConvertAllToDaoObjects()
		{
			IDistrict district = this;
			district.OfficialHolidays = district.OfficialHolidays.Select(holiday =>
				{
					IOfficialHoliday copy = holiday.Copy();
					copy.Id = holiday.Id;
					return copy;
				}).ToList();
		}
	}
}
