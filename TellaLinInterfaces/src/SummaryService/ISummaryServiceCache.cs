using System;
using TellaLin.Dao;
using TellaLin.Interfaces.Core;

namespace TellaLin.Interfaces.SummaryService
{
	/// <summary>
	/// Cache interface for summary service. A service that can read/write from/to a Summary Cache.
	/// </summary>
	public interface ISummaryServiceCache : ITellaLinService
	{
		/// <summary>
		/// Removes the summaries from the cache.
		/// </summary>
		/// <param name="userId">The user Id.</param>
		/// <param name="month">The month for which the cache shall be removed.</param>
		/// <param name="year">The year for which the cache shall be removed.</param>
		/// <param name="includingTheCurrent">if set to <c>true</c> [including the month and year itself].</param>
		void RemoveSummariesFromCache(Guid userId, int month, int year, bool includingTheCurrent);

		/// <summary>
		/// Deletes all entries from cache with a summary. 
		/// </summary>
		void ClearAllCacheData();		
	}
}
