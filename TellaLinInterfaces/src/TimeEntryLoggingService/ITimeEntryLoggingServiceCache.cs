using System;
using TellaLin.Dao;

namespace TellaLin.Interfaces.TimeEntryLoggingService
{
	/// <summary>
	/// Cache interface for time entry logging.
	/// </summary>
    public interface ITimeEntryLoggingServiceCache
    {
        /// <summary>
        /// Deletes the active entry from cache.
        /// </summary>        
        /// <param name="userId">The user id.</param>
		void DeleteActiveEntryFromCache(Guid userId);
    }
}
