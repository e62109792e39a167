using System.Collections.Generic;
using PrilaVia.Data.Repository;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.Core;
using PrilaVia.Model.PublicHolidays;

namespace TellaLin.Interfaces.DatabaseProvider
{
	/// <summary>
	/// Interface that describes tasks to be performed on a Database
	/// </summary>
	public interface IDatabaseProvider : ITellaLinService
	{
		#region Methods

		/// <summary>
		/// Determines whether the database is available.
		/// </summary>
		/// <param name="connection">An open database connection.</param>		
		void IsDatabaseAvailable(ITellaLinConnection connection);

		/// <summary>
		/// Determines whether the database is valid.
		/// </summary>
		/// <param name="connection">An open database connection.</param>				
		void IsDatabaseValid(ITellaLinConnection connection);

		/// <summary>
		/// Get the version stored in a database
		/// </summary>
		/// <param name="connection">Connection to target database</param>
		/// <returns>Database version stored in the database</returns>
		double GetDatabaseVersion(ITellaLinConnection connection);

		#region Database creation methods

		/// <summary>
		/// Creates a connection for a datasource defined for TellaLin
		/// </summary>
		/// <returns>An open database connection.</returns>
		ITellaLinConnection CreateConnection();

		/// <summary>
		/// Creates a tellalin database in with in current datasource
		/// </summary>		
		/// <param name="connection">An open database connection.</param>
		void CreateDatabase(ITellaLinConnection connection);

		/// <summary>
		/// Inserts a list of holiday definitions into a Target database
		/// </summary>
		/// <param name="connection">A connection to a Target database</param>
		void PreFillDatabase(ITellaLinConnection connection, List<ICountry> holidayDefinitions);

		#endregion

		#region Logical transaction

		/// <summary>
		/// Begins a logical transaction on a database.
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		void BeginLogicalTransaction(ITellaLinConnection connection);

		/// <summary>
		/// Ends a logical transaction on a database.
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		void CommitLogicalTransaction(ITellaLinConnection connection);

		#endregion

		/// <summary>
		/// Iterates the database and check referential as well as domain integrity
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <returns></returns>
		List<IntegrityInfo> CheckDatabaseIntegrity(ITellaLinConnection connection);

		/// <summary>
		/// Loads the version of the current TellaLinSuite which created the database
		/// </summary>
		/// <param name="connection"></param>
		/// <returns></returns>
		IAppVersion GetAppVersion(ITellaLinConnection connection);

		#endregion
	}
}
