using System;
using System.Collections.Generic;
using TellaLin.Dao;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.Core;

namespace TellaLin.Interfaces.TimeEntryService
{
	/// <summary>
	/// Description of an service that handles time entries
	/// </summary>
	public interface ITimeEntryService : ITellaLinService
	{

		#region Methods

		/// <summary>
		/// Calculates various values used for time punching purposes depending on the current concepts. You'll find it most handy passing a new instance when creating a new time entry, but also for finding begin and end times when modifying existing.
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <param name="timeEntry">Time entry containing the data to be used for calculation</param>
		/// <returns>Complete results.</returns>
		ITimeEntry CalcWorktime(ITellaLinConnection connection, ITimeEntry timeEntry);

		/// <summary>
		/// Stores a timeEntry value object
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <param name="timeEntry">TimeEntryVO to be saved</param>
		/// <returns>Saved TimeEntryVO</returns>
		ITimeEntry SaveTimeEntry(ITellaLinConnection connection, ITimeEntry timeEntry, out TimeEntrySaveResult result);

		/// <summary>
		/// Stores a timeEntry value object
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="timeEntry"></param>
		/// <param name="calculateSummary"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		ITimeEntry SaveTimeEntry(ITellaLinConnection connection, ITimeEntry timeEntry, bool calculateSummary, out TimeEntrySaveResult result);

		/// <summary>
		/// Stores a timeEntry value object
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <param name="entry">TimeEntryVO to be saved</param>
		void SaveTimeEntrySeries(ITellaLinConnection connection, ITimeEntry entry, out TimeEntrySaveResult result);

		/// <summary>
		/// Creates a new time entry value object that contains all the information an TimeEntry value object needs to fulfill.
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <param name="userId">Id of user requesting the creation of a new value object.</param>
		/// <param name="baseDate">The base Date.</param>
		/// <returns>New fully initialized TimeEntry value object.</returns>
		ITimeEntry CreateNewTimeEntry(ITellaLinConnection connection, Guid userId, DateTime baseDate);

		/// <summary>
		/// Loads a value object with data belonging to a concrete existing time entry.
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <param name="timeEntryId">Entry identifier for time entry to be loaded.</param>
		/// <returns>Fully initialized TimeEntry vaalue object.</returns>
		ITimeEntry LoadTimeEntry(ITellaLinConnection connection, Guid timeEntryId);

		/// <summary>
		/// Deletes a timeEntry value object
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <param name="timeEntryId">TimeEntryVO to be deleted</param>
		void DeleteTimeEntry(ITellaLinConnection connection, Guid timeEntryId);

		/// <summary>
		/// Searches the Target Time entries.
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <param name="filterCriteria">TimeEntrySearch object containing the search criterias.</param>
		/// <returns>List of SearchResultItemVO value objects. Index is based on SearchResultItemVO.TIME_ENTRY_ID as key.</returns>
		List<ITimeEntry> SearchTimeEntries(ITellaLinConnection connection, ITimeEntryFilter filterCriteria);

		/// <summary>
		/// Gets a list of time entry range projections based on the given search criteria
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <param name="filterCriteria">TimeEntrySearch object containing the search criterias.</param>
		/// <returns></returns>
		List<ITimeEntryRangeProjection> GetTimeEntryRange(ITellaLinConnection connection, ITimeEntryFilter filterCriteria);

		/// <summary>
		/// Deletes a list of SearchResultItemVO from the target database.
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		/// <param name="items">List containing identifiers (ids from search result items corresponds to the time entry id). Its identifiers of objects to be deleted.</param>		
		void DeleteTimeEntries(ITellaLinConnection connection, List<Guid> items);

		/// <summary>
		/// Validates a time entry against the associated users work model,
		/// throws an exception if the time entry in the constellation passed, cannot be saved
		/// </summary>
		/// <param name="connection">An open database connection.</param>				
		/// <param name="timeEntryToValidate">The time entry to save.</param>
		/// <param name="entrySeries">if set to <c>true</c> [entry series].</param>
		void ValidateTimeEntry(ITellaLinConnection connection, ITimeEntry timeEntryToValidate, bool entrySeries);

		/// <summary>
		/// Determines if a time entry given in the parameter is overlapping.
		/// </summary>
		/// <param name="connection">An open database connection.</param>				
		/// <param name="entryToCheckOverlapping">Time entry to be checked.</param>
		/// <returns>True if the time entry is overlapping.</returns>
		bool CheckTimeEntryOverlapping(ITellaLinConnection connection, ITimeEntry entryToCheckOverlapping);

		/// <summary>
		/// Gets the time entry range.
		/// </summary>
		void GetTimeEntryRange(ITellaLinConnection connection, Guid userId, out DateTime? firstEntry, out DateTime? lastEntry);

		/// <summary>
		/// Marks the time entries.
		/// </summary>
		void MarkTimeEntries(ITellaLinConnection connection, List<Guid> timeEntryIds, bool paid);

		void CopyEntries(ITellaLinConnection connection, Guid userId, List<ITimeEntry> entriesToCopy, DateTime baseDate);

		List<ITimeEntryRangeProjection> GetFirstLogonTimePerUser(ITellaLinConnection connection, List<Guid> timeEntryIds);

		ITimeEntry CreateBreakTimeDummy(ITimeEntry nearestEntry, ITimeEntry timeEntry);

		DateTime GetNextFreeWorkday(ITellaLinConnection connection, Guid userId, DateTime baseDate, out IWorkday workday);

		#endregion
	}
}
