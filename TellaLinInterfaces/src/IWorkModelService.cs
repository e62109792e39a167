using System;
using System.Collections.Generic;
using TellaLin.Dao;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.Core;

namespace TellaLin.Interfaces
{
	public interface IWorkModelService : ITellaLinService
	{
		/// <summary>
		/// Loads the work model valid at a specific date for a user
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="userId"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		IWorkModel GetWorkModel(ITellaLinConnection connection, Guid userId, DateTime date);

		/// <summary>
		/// Loads all work day models for a user
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="userId"></param>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <returns></returns>
		Dictionary<DateTime, IWorkday> GetWorkDayModels(ITellaLinConnection connection, Guid userId, DateTime startDate, DateTime endDate);

		/// <summary>
		/// Loads the work day definition for a specific user and date.  Includes exceptions as well as normal work day definitions
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="userId"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		IWorkday GetWorkDayModel(ITellaLinConnection connection, Guid userId, DateTime date);

		/// <summary>
		/// Saves a workmodel
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="workmodel"></param>
		/// <returns></returns>
		IWorkModel SaveWorkModel(ITellaLinConnection connection, IWorkModel workmodel);

		/// <summary>
		/// Loads a work model
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="workModelId"></param>
		/// <returns></returns>
		IWorkModel LoadWorkModel(ITellaLinConnection connection, Guid workModelId);

		/// <summary>
		/// Creates a workmodel
		/// </summary>
		/// <param name="validSince">Date of first validity</param>
		/// <param name="defaultBeginOfWork">Default start time of work</param>
		/// <returns></returns>
		IWorkModel CreateWorkModel(DateTime validSince, TimeSpan defaultBeginOfWork);

		/// <summary>
		/// Deletes a workmodel
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="workModelId"></param>
		void DeleteWorkModel(ITellaLinConnection connection, Guid workModelId);

		/// <summary>
		/// Copies a workmodel
		/// </summary>
		/// <param name="model"></param>
		/// <returns></returns>
		IWorkModel CopyWorkModel(IWorkModel model);
	}
}
