/*
 * Stores each country as one mapper row with its districts, and so their holidays, inside it,
 * which means every read loads whole countries. District lookups go through GetCountryCollection
 * and search in memory. SearchHolidays turns the holidays of a country and one district into
 * virtual all-day time entries within a range. IsBankHoliday reduces it to a one-day search for
 * the region SummaryService reports for a user. Each read opens its own mapper through
 * CreateMapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrilaVia.Data;
using PrilaVia.Data.Util;
using PrilaVia.Model.PublicHolidays;
using PrilaVia.Model.PublicHolidays.Xml;
using PrilaVia.Utils;
using TellaLin.Dao;
using TellaLin.Dao.TimeEntries;
using TellaLin.Interfaces.HolidayService;

namespace TellaLin.Business
{
    /// <summary>
    /// The holiday definitions of a database: one Country row a country, its districts and
    /// holidays kept inside it.
    /// </summary>
    public class HolidayService : BusinessServiceBase, IHolidayService
    {
        public List<ICountry> GetHolidayDefinitionsFromDb(ITellaLinConnection connection)
        {
            return GetCountryCollection(connection);
        }

        /// <summary>Replaces all countries of the database by these.</summary>
        public void SetHolidayDefinitionsToDb(ITellaLinConnection connection, List<ICountry> countryVOCollection)
        {
            // Incoming objects become the stored Country type. All existing countries are deleted
            // first, so the list passed in is the whole new set and an empty list leaves none.
            List<Country> countries = ObjectHelper.CloneCollection<Country, ICountry>(countryVOCollection);
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                mapper.Delete(typeof(Country), null);
                foreach (Country country in countries)
                {
                    // Districts inside each country are converted too, so the saved row holds
                    // District objects rather than the caller's implementation.
                    country.Districts = new List<IDistrict>(ObjectHelper.CloneCollection<District, IDistrict>(country.Districts));
                    mapper.Save(country);
                }
            }
        }

        /// <summary>
        /// The holidays of the search's country and district between StartRange and EndRange,
        /// as virtual all-day time entries of the kind OfficialBankHoliday.
        /// </summary>
        public List<ITimeEntry> SearchHolidays(ITellaLinConnection connection, IHolidaySearch search)
        {
            // The country itself is added as an IDistrict so its country-wide holidays are
            // searched alongside the district's.
            List<IDistrict> districts = new List<IDistrict>();
            ICountry country = LoadCountry(connection, search.CountryId);
            if (country != null)
                districts.Add(country);
            IDistrict district = LoadDistrict(connection, search.DistrictId);
            // A district carrying the country's id is skipped so the same id is not searched
            // twice.
            if (district != null && district.Id != search.CountryId)
                districts.Add(district);

            List<ITimeEntry> result = new List<ITimeEntry>();
            foreach (IOfficialHoliday holiday in districts.SelectMany(d => d.OfficialHolidays))
            {
                // Every year the range touches is tried, then dates are kept only if they fall
                // inside the range by day; a range crossing a year end tries both years.
                for (int year = search.StartRange.Year; year <= search.EndRange.Year; year++)
                {
                    if (!holiday.IsValidFor(year))
                        continue;
                    DateTime date = holiday.GetDate(year);
                    if (date < search.StartRange.Date || date > search.EndRange.Date)
                        continue;
                    result.Add(new TimeEntryStub
                                   {
                                       LogonTime = date,
                                       LogoffTime = date.AddDays(1),
                                       DurationAsDay = 1,
                                       Description = holiday.Name,
                                       Usage = TimeEntryType.OfficialBankHoliday,
                                       IsVirtual = true
                                   });
                }
            }
            // Entries are gathered holiday by holiday, so sorting by LogonTime merges country and
            // district holidays into one date order.
            return result.OrderBy(entry => entry.LogonTime).ToList();
        }

        /// <summary>Whether the date is a public holiday in the country and district of the user at that date.</summary>
        public bool IsBankHoliday(ITellaLinConnection connection, Guid userId, DateTime date)
        {
            Guid countryId, districtId;
            Factory.SummaryService.GetCountryInformation(connection, userId, date, out countryId, out districtId);
            // Start and end are both the bare date, so a date passed with a time of day still
            // matches its holiday.
            return SearchHolidays(connection, new HolidaySearchStub
                                                  {
                                                      CountryId = countryId,
                                                      DistrictId = districtId,
                                                      StartRange = date.Date,
                                                      EndRange = date.Date
                                                  }).Count > 0;
        }

        public List<ICountry> GetCountryCollection(ITellaLinConnection connection)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
                return new List<ICountry>(new ListAdapter<ICountry>(mapper.Select(typeof(Country), null)));
        }

        /// <summary>The districts of a country; of all countries for Guid.Empty.</summary>
        public List<IDistrict> GetDistrictCollection(ITellaLinConnection connection, Guid countryId)
        {
            // Guid.Empty selects every country; each call reloads all countries from the database.
            return GetCountryCollection(connection).Where(country => countryId == Guid.Empty || country.Id == countryId)
                .SelectMany(country => country.Districts).ToList();
        }

        public IDistrict LoadDistrict(ITellaLinConnection connection, Guid districtId)
        {
            // Searches the districts of all countries, so the id is found whatever country holds
            // it; returns null when none matches.
            return GetDistrictCollection(connection, Guid.Empty).FirstOrDefault(district => district.Id == districtId);
        }

        public ICountry LoadCountry(ITellaLinConnection connection, Guid countryId)
        {
            // Filters on Id in the mapper and returns null when no country has that id, which
            // SearchHolidays treats as having no country holidays.
            using (ObjectMapper mapper = CreateMapper(connection))
                return mapper.Select(typeof(Country), new { Id = countryId }).Cast<ICountry>().FirstOrDefault();
        }
    }
}
