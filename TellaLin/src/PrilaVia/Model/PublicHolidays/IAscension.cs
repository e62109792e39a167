/*
 * Marker type that DistrictStub uses to pick out the Ascension holiday.
 */
namespace PrilaVia.Model.PublicHolidays
{
	public interface IAscension : IOfficialHoliday
	{
	}
}
