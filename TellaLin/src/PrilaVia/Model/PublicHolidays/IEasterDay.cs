/*
 * Marker type that DistrictStub uses to pick out the Easter Sunday holiday.
 */
namespace PrilaVia.Model.PublicHolidays
{
	public interface IEasterDay : IOfficialHoliday
	{
	}
}
