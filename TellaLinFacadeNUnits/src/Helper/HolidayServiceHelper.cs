/*
 * Checks holiday definitions after a write by reading them back through the same service and
 * asserting, with NUnit, that each reference country, district and holiday turns up again by Id.
 * Compare does the checking: it walks the reference list and finds each entry's counterpart in the
 * result by Id. With deepCompare it also descends into a country's districts and a district's
 * holidays. The Set... methods write through the client service (defaults or an XML file) or the
 * database service, read the data back and pass both lists to Compare, so they fail at the first
 * missing Id and return nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PrilaVia.Model.PublicHolidays;
using TellaLin.Dao.Core;
using TellaLin.ClientInterfaces.HolidayService;
using TellaLin.Dao;
using TellaLin.Dao.TimeEntries;
using TellaLin.Interfaces.HolidayService;
using NUnit.Framework;

namespace TellaLin.Facade.NUnits.Helper
{
	public class HolidayServiceHelper
	{
		private readonly IHolidayService service;
		private readonly IClientHolidayService clientService;

		public HolidayServiceHelper(IHolidayService _service, IClientHolidayService _clientService)
		{
			service = _service;
			clientService = _clientService;
		}

		private IHolidayService Service
		{
			get { return service; }
		}

		private IClientHolidayService ClientService
		{
			get { return clientService; }
		}


		/// <summary>
		/// Only the reference side is walked, so extra entries in resultList pass, and an empty
		/// referenceList passes without any check. A country is also an IDistrict, as
		/// DropTree.Drop's calls show, so for a country both blocks below run. Its Id is checked
		/// twice and, with deepCompare, its own holidays are compared as well as its districts.
		/// </summary>
		public static void Compare(IList resultList, ICollection referenceList, bool deepCompare)
		{
			Assert.IsNotNull(resultList, "Eingangsparameter: resultList is NULL");
			Assert.IsNotNull(referenceList, "Eingangsparameter: referenceList is NULL");

			foreach (object referenceEntity in referenceList)
			{
				// Vergleiche Country
				ICountry referenceCountry = referenceEntity as ICountry;
				IDistrict resultCountry = null;
				if (referenceCountry != null)
				{
					Assert.IsTrue(ContainsId(resultList, referenceCountry), "Das Land " + ((IDistrict)referenceCountry).Name + " ist nicht in der Ergebnisliste vorhanden.");
					resultCountry = GetById(resultList, referenceCountry) as IDistrict;
					// Districts are compared recursively with deepCompare kept true, so each
					// district's holidays are checked too; there is no recursion when no matching
					// country comes back.
					ICountry resultCountryName = TypeHelper.MatchSourceInList(resultList, referenceCountry) as ICountry;
					if (resultCountryName != null)
					{
						if (deepCompare)
							Compare(resultCountryName.Districts, referenceCountry.Districts, true);
					}
				}

				// Vergleiche District
				IDistrict referenceDistrict = referenceEntity as IDistrict;
				if (referenceDistrict != null)
				{
					Assert.IsTrue(ContainsId(resultList, referenceDistrict), "Die Referenz " + referenceDistrict.Name + " ist nicht im Ergebnis vorhanden.");
					resultCountry = GetById(resultList, referenceDistrict) as IDistrict;
				}

				// resultCountry holds the counterpart found by Id in either block, so holidays are
				// checked against the matched result entity, country or district.
				if (referenceDistrict != null && resultCountry != null)
				{
					// vergleiche die dazugehörigen Feiertage
					if (deepCompare)
					{
						foreach (object holiday in referenceDistrict.OfficialHolidays)
						{
							IOfficialHoliday referenceHoliday = holiday as IOfficialHoliday;
							Assert.IsTrue(ContainsId(resultCountry.OfficialHolidays, referenceHoliday), "Der Feiertag " + referenceHoliday.Name + " ist nicht in der Ergebnisliste vorhanden.");
						}
					}
				}
			}
		}

		/// <summary>
		/// Linear search by Id using Equals; vo must be non-null and every list entry must be an
		/// IEntity, or the foreach cast throws. An empty list gives false.
		/// </summary>
		private static bool ContainsId(IList list, IEntity vo)
		{
			foreach (IEntity entity in list)
			{
				if (entity.Id.Equals(vo.Id))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Same search as ContainsId, but returns the first entry with a matching Id, or null when
		/// there is none.
		/// </summary>
		private static IEntity GetById(IList list, IEntity vo)
		{
			foreach (IEntity entity in list)
			{
				if (entity.Id.Equals(vo.Id))
					return entity;
			}

			return null;
		}

		/// <summary>
		/// Round trip: the definitions are written as defaults and read back, and every reference
		/// country must reappear with its districts and holidays.
		/// </summary>
		public void SetDefaultHolidayDefinitions(List<ICountry> countryVOCollection)
		{
			Assert.IsNotNull(countryVOCollection, "Eingangsparameter: countryVOCollection is NULL");

			ClientService.SetDefaultHolidayDefinitions(countryVOCollection);
			IList refList = ClientService.GetDefaultHolidayDefinitions();
			Compare(refList, countryVOCollection, true);
		}

		public void SetHolidayDefinitionsToXml(string xmlFile, List<ICountry> countryVOCollection)
		{
			Assert.IsNotNull(xmlFile, "Eingangsparameter: xmlFile is NULL");
			Assert.IsNotNull(countryVOCollection, "Eingangsparameter: countryVOCollection is NULL");

			ClientService.SetHolidayDefinitionsToXml(xmlFile, countryVOCollection);
			IList refList = ClientService.GetHolidayDefinitionsFromXml(xmlFile);
			Compare(refList, countryVOCollection, true);
		}

		public void SetHolidayDefinitionsToDb(TellaLin.Dao.ITellaLinConnection connection, List<ICountry> countryVOCollection)
		{
			Assert.IsNotNull(connection, "Eingangsparameter: connection is NULL");
			Assert.IsNotNull(countryVOCollection, "Eingangsparameter: countryVOCollection is NULL");


			// Three reads follow the write: the full definitions are compared deeply, then the
			// country list and the first country's districts by Id only. countryVOCollection needs
			// at least one country, since element 0 is read.
			Service.SetHolidayDefinitionsToDb(connection, countryVOCollection);
			IList refList = Service.GetHolidayDefinitionsFromDb(connection);
			Compare(refList, countryVOCollection, true);
			refList = Service.GetCountryCollection(connection);
			Compare(refList, countryVOCollection, false);
			refList = Service.GetDistrictCollection(connection, countryVOCollection[0].Id);
			Compare(refList, countryVOCollection[0].Districts, false);
		}

		public List<ITimeEntry> SearchHolidays(ITellaLinConnection connection, IHolidaySearch search)
		{
			List<ITimeEntry> list = Service.SearchHolidays(connection, search);
			// An empty result fails the test, so callers always receive a list with at least one
			// entry.
			Assert.IsTrue(list.Count > 0, "No holiday entries found.");

			return list;
		}

		public List<ICountry> GetCountryCollection(ITellaLinConnection connection)
		{
			List<ICountry> list = Service.GetCountryCollection(connection);

			return list;
		}

		public List<IDistrict> GetDistrictCollection(ITellaLinConnection connection, Guid countryId)
		{
			List<IDistrict> list = Service.GetDistrictCollection(connection, countryId);

			return list;
		}
	}
}
