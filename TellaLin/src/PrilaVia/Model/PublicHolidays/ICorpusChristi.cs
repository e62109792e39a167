/*
 * Marker type that DistrictStub uses to pick out the Corpus Christi holiday.
 */
namespace PrilaVia.Model.PublicHolidays
{
	public interface ICorpusChristi : IOfficialHoliday
	{
	}
}
