/*
 * Marker type that DistrictStub uses to pick out the Good Friday holiday.
 */
namespace PrilaVia.Model.PublicHolidays
{
	public interface IGoodFriday : IOfficialHoliday
	{
	}
}
