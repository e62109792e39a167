using System;
using System.Collections.Generic;
using TellaLin.Dao;
using TellaLin.Dao.TimeEntries;
using TellaLin.Interfaces.Core;

namespace TellaLin.Interfaces.TimeEntryFilterService
{
	/// <summary>
	/// Interface describing a service that handles calculations/transactions concerning TimeEntryFilters
	/// </summary>
	public interface ITimeEntryFilterService : ITellaLinService
	{
		/// <summary>
		/// Saves a TimeEntryFilter.
		/// </summary>
		/// <param name="connection">A connection to a TellaLin database</param>
		/// <param name="timeEntryFilter">TimeEntrySearch to be saved</param>
		/// <returns>A saved TimeEntryFilter VO</returns>
		ITimeEntryFilter SaveTimeEntryFilter(ITellaLinConnection connection, ITimeEntryFilter timeEntryFilter);

		/// <summary>
		/// Loads a TimeEntryFilter from the database
		/// </summary>
		/// <param name="connection">A connection to a TellaLin database</param>
		/// <param name="timeEntrySearchId">Identifier for the TimeEntryFilter to be loaded</param>
		/// <returns>A TimeEntrySearchFilterVO with loaded data</returns>
		ITimeEntryFilter LoadTimeEntryFilter(ITellaLinConnection connection, Guid timeEntrySearchId);

		/// <summary>
		/// Searches for existing timeEntryFilter given a certain patter string
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="searchFilterCriteria"></param>
		/// <returns></returns>
		List<ITimeEntryFilter> SearchTimeEntryFilters(ITellaLinConnection connection, ITimeEntryFilterSearch searchFilterCriteria);

		/// <summary>
		/// Deletes a TimeEntrySearchFilter from the database
		/// </summary>
		/// <param name="connection">A connection to a TellaLin database</param>
		/// <param name="filterId">Identifier for TimeEntrySearchFilter to be deleted</param>
		void DeleteTimeEntryFilter(ITellaLinConnection connection, Guid filterId);

		/// <summary>
		/// Updates an existing timeEntryFilter
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="filter"></param>
		ITimeEntryFilter UpdateTimeEntryFilter(ITellaLinConnection connection, ITimeEntryFilter filter);

		void BatchFilterUpdate(ITellaLinConnection connection, List<ITimeEntryFilter> toUpdate, List<Guid> toDelete);
	}
}
