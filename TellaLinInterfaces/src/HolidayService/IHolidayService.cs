using System;
using System.Collections.Generic;
using TellaLin.Dao;
using PrilaVia.Model.PublicHolidays;
using TellaLin.Dao.TimeEntries;
using TellaLin.Interfaces.Core;

namespace TellaLin.Interfaces.HolidayService
{
	/// <summary>
	/// Interface that descibres transaction used to handle holiday related tasks
	/// </summary>
	public interface IHolidayService : ITellaLinService
	{

		/// <summary>
		/// Gets a list of country and its associated districts
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <returns>List containing objects describing a country and its districts</returns>
		List<ICountry> GetHolidayDefinitionsFromDb(ITellaLinConnection connection);

		/// <summary>
		/// Saves a list of countries and its associated districts to the database
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <param name="countryVOCollection">List containing objects describing a country and its districts</param>
		void SetHolidayDefinitionsToDb(ITellaLinConnection connection, List<ICountry> countryVOCollection);

		/// <summary>
		/// Searches for holidays
		/// </summary>
		/// <param name="connection">A database connection</param>
		/// <param name="search">Search criteria</param>
		/// <returns></returns>
		List<ITimeEntry> SearchHolidays(ITellaLinConnection connection, IHolidaySearch search);

		/// <summary>
		/// Checks if a specific date is a public holiday for a user
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="userId"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		bool IsBankHoliday(ITellaLinConnection connection, Guid userId, DateTime date);

		/// <summary>
		/// Gets a list of country and its associated districts
		/// </summary>
		/// <param name="connection"></param>
		/// <returns></returns>
		List<ICountry> GetCountryCollection(ITellaLinConnection connection);

		/// <summary>
		/// Retrieves a list describing districts from a country
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="countryId"></param>
		/// <returns></returns>
		List<IDistrict> GetDistrictCollection(ITellaLinConnection connection, Guid countryId);

		/// <summary>
		/// Loads a district VO from the database
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="districtId"></param>
		/// <returns></returns>
		IDistrict LoadDistrict(ITellaLinConnection connection, Guid districtId);

		/// <summary>
		/// Loads a country VO from the database
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="countryId"></param>
		/// <returns></returns>
		ICountry LoadCountry(ITellaLinConnection connection, Guid countryId);
	}
}
