using System;
using System.Collections.Generic;
using TellaLin.Dao;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.Core;

namespace TellaLin.Interfaces.UserService
{
	/// <summary>
	/// Service that handles transactions related to Users
	/// </summary>
	public interface IUserService : ITellaLinService
	{
		/// <summary>
		/// Invalidates a user's cache object - forces the next request for this user to load fresh data from the db
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="userId"></param>
		void InvalidateUser(ITellaLinConnection connection, Guid userId);

		/// <summary>
		/// Loads the current user from data store that is logged on
		/// </summary>
		/// <param name="connection">The TellaLin connection.</param>
		/// <param name="logonName">Name of the logon.</param>
		/// <returns></returns>
		IUser GetCurrentUser(ITellaLinConnection connection, String logonName);

		/// <summary>
		/// Creates the new user value object within a target database
		/// </summary>
		/// <param name="connection">The TellaLin connection.</param>
		/// <param name="logonName">Name of the logon.</param>		
		/// <returns>The newly created user instance.</returns>
		IUser CreateUser(ITellaLinConnection connection, String logonName);

		/// <summary>
		/// Copies the user.
		/// </summary>
		/// <param name="connection">The TellaLin connection.</param>
		/// <param name="id">User ID of the original user.</param>
		/// <returns>The copied user instance.</returns>
		IUser CopyUser(ITellaLinConnection connection, Guid id);

		Boolean UserExists(ITellaLinConnection connection, String logonName);

		/// <summary>
		/// Saves a user in a target database
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <param name="user">The user.</param>
		/// <returns>Changed/Altered user.</returns>
		IUser SaveUser(ITellaLinConnection connection, IUser user);


		/// <summary>
		/// Loads the user value object.
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <param name="userId">Entry id of the user to load.</param>				
		/// <returns>Fully initialized user value object.</returns>
		IUser LoadUser(ITellaLinConnection connection, Guid userId);

		/// <summary>
		/// Gets the user's id from the database with a given logon name.
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <param name="logonName">The logon name from which to get the user id.</param>
		/// <returns>User id from the given logon name. If there is no user in the database with the specified
		/// logon name an empty user guid is returned.</returns>
		Guid EvaluateUserId(ITellaLinConnection connection, String logonName);

		/// <summary>
		/// Deletes a user from a target database
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <param name="deleteUser">User id of a user to be deleted.</param>
		void DeleteUser(ITellaLinConnection connection, Guid deleteUser, DeleteMode deleteMode = DeleteMode.Physical);

		/// <summary>
		/// Retrieves a list of users from the target database.
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <param name="searchCriteria">UserSearch value object containing the search criterias.</param>
		/// <returns>List with User Lite value objects.</returns>
		List<IUser> SearchUsers(ITellaLinConnection connection, IUserSearch searchCriteria);

		/// <summary>
		/// Retrieves the users an administrative user is allowed to assigned to.
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <param name="searchCriteria">UserSearch value object containing the search criterias.</param>
		/// <returns>List with User Lite value objects.</returns>
		List<IUser> SearchAuthorizedUsers(ITellaLinConnection connection, IUserSearch searchCriteria);

		List<IUserLogonView> GetAllAuthorizedUserLogons(ITellaLinConnection connection);
	}
}
