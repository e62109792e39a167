/*
 * Marker type that DistrictStub uses to pick out the Easter Monday holiday.
 */
namespace PrilaVia.Model.PublicHolidays
{
	public interface IEasterMonday : IOfficialHoliday
	{
	}
}
