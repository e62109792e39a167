/*
 * Marker type that DistrictStub uses to pick out the Pentecost holiday.
 */
namespace PrilaVia.Model.PublicHolidays
{
	public interface IPentecost : IOfficialHoliday
	{
	}
}
