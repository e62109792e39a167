/*
 * Search criteria that add first and last row bounds and a row count.
 */
namespace TellaLin.Dao.Core
{
	public interface IPagingContext : ISearchCriteria
	{
		int FirstRow { get; set; }
		int LastRow { get; set; }
		int RowCount { get; set; }
	}
}
