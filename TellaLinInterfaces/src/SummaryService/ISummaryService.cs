using System;
using System.Collections.Generic;
using TellaLin.Dao;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.Core;

namespace TellaLin.Interfaces.SummaryService
{
	/// <summary>
	/// Interface that describes transactions necessary to handle summaries
	/// </summary>
	public interface ISummaryService : ITellaLinService
	{
		#region Methods

		/// <summary>
		/// Loads data for a daily summary for a specific user and date
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="userId"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		IDailyBasedSummary LoadDailySummary(ITellaLinConnection connection, Guid userId, DateTime date);

		/// <summary>
		/// Loads a daily summaries for a specific user and date range
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="userId"></param>
		/// <param name="fromDate"></param>
		/// <param name="toDate"></param>
		/// <returns></returns>
		List<IDailyBasedSummary> LoadDailySummary(ITellaLinConnection connection, Guid userId, DateTime fromDate, DateTime toDate);

		/// <summary>
		/// Creates a summary, but does not save it
		/// </summary>
		/// <param name="connection">Connection to database where summary should be saved</param>
		/// <param name="userId">User to create summary for</param>
		/// <param name="month">Month that should covered by summary</param>
		/// <param name="year">Year that should be covered by summary</param>
		/// <returns></returns>
		ISummary CreateSummary(ITellaLinConnection connection, Guid userId, Int32 month, Int32 year);

		/// <summary>
		/// Calculates a summary and saves it to the database if an<br/>
		/// existing summary for the specified month/year exists it gets overwritten
		/// </summary>
		/// <param name="connection">Connection to database where summary should be saved</param>
		/// <param name="userId">User to create summary for</param>
		/// <param name="month">Month that should covered by summary</param>
		/// <param name="year">Year that should be covered by summary</param>
		ISummary LoadSummary(ITellaLinConnection connection, Guid userId, Int32 month, Int32 year);

		/// <summary>
		/// Attempts to find an existing summary if not found creates a new one
		/// </summary>
		/// <param name="connection">  </param>
		/// <param name="userId">User to create summary for</param>
		/// <param name="month">Month that should covered by summary</param>
		/// <param name="year">Year that should be covered by summary</param>		
		void CalculateSummary(ITellaLinConnection connection, Guid userId, Int32 month, Int32 year);

		/// <summary>
		/// Saves the summary to target database, holiday definition data will not be saved
		/// only the calculated result will be saved
		/// </summary>
		/// <param name="connection">Connection to database where summary should be saved</param>
		/// <param name="current">The current.</param>
		/// <returns>The save result</returns>
		SummaryResult SaveSummary(ITellaLinConnection connection, ISummary current);

		/// <summary>
		/// Attempts to delete a specified summary, if it does not exist no action will be performed
		/// </summary>
		/// <param name="connection">Connection to database where summary should be saved</param>
		/// <param name="userId">User to delete summary for</param>
		/// <param name="month">Month to delete summary for</param>
		/// <param name="year">Year to delete summary for</param>
		void DeleteSummary(ITellaLinConnection connection, Guid userId, Int32 month, Int32 year);

		/// <summary>
		/// Gets the country information at a given date for a user
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="userId"></param>
		/// <param name="currentDate"></param>
		/// <param name="country"></param>
		/// <param name="district"></param>
		void GetCountryInformation(ITellaLinConnection connection, Guid userId, DateTime currentDate, out Guid country, out Guid district);

		DateTime? DeleteForecastSummaries(ITellaLinConnection connection, Guid userId);

		#region Locking

		List<DateTime> GetSummaryLocking(ITellaLinConnection connection, Guid userId, out DateTime? lockedUpTo);

		void SetSummaryLocking(ITellaLinConnection connection, Guid userId, DateTime lockUpTo);

		bool IsSummaryLocked(ITellaLinConnection connection, Guid userId, Int32 month, Int32 year);

		#endregion

		List<ISummary> SearchSummaries(ITellaLinConnection connection, ISummarySearch searchCriteria);


		#endregion
	}
}
