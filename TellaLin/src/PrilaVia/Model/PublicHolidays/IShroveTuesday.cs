/*
 * Marker type that DistrictStub uses to pick out the Shrove Tuesday holiday.
 */
namespace PrilaVia.Model.PublicHolidays
{
	public interface IShroveTuesday : IOfficialHoliday
	{
	}
}
