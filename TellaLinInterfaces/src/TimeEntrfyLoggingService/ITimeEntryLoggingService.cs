using System;
using TellaLin.Dao;
using TellaLin.Dao.Enums;
using TellaLin.Dao.TimeEntries;
using TellaLin.Interfaces.Core;

namespace TellaLin.Interfaces.TimeEntrfyLoggingService
{
	/// <summary>
	/// Interface that describes transactions concerning with logging of users
	/// </summary>
	public interface ITimeEntryLoggingService : ITellaLinService
	{
		/// <summary>
		/// Creates a new time-entry that is in accordance to the given user's work model.
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="userId">The time-entry's user.</param>
		/// <param name="date">The time-entry's date.</param>
		/// <returns>A new time-entry instance.</returns>
		ITimeEntry CreateNewTimeEntry(ITellaLinConnection connection, Guid userId, DateTime date);

		/// <summary>
		/// Gets the current (cumulated) state for logging evaluated from the active-time-entries state.
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="userId">id of the requested user</param>
		/// <returns>Requested user's logging state.</returns>
		TimeEntryLoggingState GetUserLoggingState(ITellaLinConnection connection, Guid userId);

		/// <summary>
		/// Returns the logging state of a given time entry
		/// </summary>
		/// <param name="timeEntry"></param>
		TimeEntryLoggingState GetTimeEntryLoggingState(IActiveTimeEntry timeEntry);

		/// <summary>
		/// Begins work time logging
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="userId">The user who starts work time logging.</param>
		/// <param name="projectId">The user's project.</param>
		/// <param name="taskId">The user's task.</param>
		/// <param name="description">The user's description for their logging task.</param>
		void StartWorkTimeLogging(ITellaLinConnection connection, Guid userId, Guid projectId, Guid taskId, string description);

		/// <summary>
		/// Begins break logging.
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="userId">The user whose break logging shall be started.</param>
		void StartBreakTimeLogging(ITellaLinConnection connection, Guid userId);

		/// <summary>
		/// Appends the active-time-entries' respective type of gross time to their totals. 
		/// <para/>
		/// Sets the active-time-entries state to "stopped".
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="userId">The user to whom the time-entries belong.</param>
		void CommitLogging(ITellaLinConnection connection, Guid userId);

		/// <summary>
		/// Appends the last turn's respective type of gross time to the active-time-entries 
		/// totals. Sets their states to "stopped". Creates a unique time entry from 
		/// active-time-entries data if network-stations for begin and end do not equal, or if
		/// begin and end times are at least one second apart. Removes active-time-entries 
		/// from the data store.
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="userId">The user to whom the time-entry and resp. active-time-entries 
		/// belong.</param>
		/// <param name="committedWorkTime">Total of time committed.</param>
		void EndLogging(ITellaLinConnection connection, Guid userId, out TimeSpan? committedWorkTime);
		void EndLogging(ITellaLinConnection connection, Guid userId);

		/// <summary>
		/// Removes the active-time-entries without committing the last logging turn.
		/// </summary>
		/// <param name="userId">The user to whom the active-time-entries shall be cancelled.</param>
		void CancelLogging(ITellaLinConnection connection, Guid userId);

		#region Active-Time-Entry

		/// <summary>
		/// Loads the active-time-entry from data store. No changes allowed to databases state.
		/// </summary>
		/// <param name="userId">Id of alleged user.</param>
		/// <returns>(Possibly empty) instance of active-time-entry<see cref="IActiveTimeEntry"/>.</returns>
		IActiveTimeEntry LoadActiveTimeEntry(ITellaLinConnection connection, Guid userId);

		/// <summary>
		/// Persists an active time entry on the database
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="timeEntry"></param>
		IActiveTimeEntry SaveActiveTimeEntry(ITellaLinConnection connection, IActiveTimeEntry timeEntry);


		/// <summary>
		/// Applies a lock to the active time entry
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="userId"></param>
		void LockSesssion(ITellaLinConnection connection, Guid userId);

		/// <summary>
		/// Removes an existing lock from an active time entry
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="userId"></param>
		/// <returns></returns>
		IActiveTimeEntry UnlockSession(ITellaLinConnection connection, Guid userId);
		#endregion
	}
}
