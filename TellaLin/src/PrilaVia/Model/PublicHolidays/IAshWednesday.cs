/*
 * Marker type that DistrictStub uses to pick out the Ash Wednesday holiday.
 */
namespace PrilaVia.Model.PublicHolidays
{
	public interface IAshWednesday : IOfficialHoliday
	{
	}
}
