/*
 * Exercises the holiday service through a helper that pairs the business-layer holiday service
 * with the client holiday service that the base fixture holds. A lazily built list of countries is
 * shared by the tests. It holds one country with a fixed holiday and two districts, plus one
 * country with only a name. The tests write that list to the database, to the default definitions
 * and to an XML file. SearchHolidays stores the definitions, points the current user's default
 * district at the first district and searches the whole current year. Most tests contain no
 * assertions of their own, so they pass unless a call they make throws or fails.
 */
using System;
using System.Collections.Generic;
using PrilaVia.Model.PublicHolidays;
using NUnit.Framework;
using TellaLin.Business.Client;
using TellaLin.ClientInterfaces.HolidayService;
using TellaLin.Facade.NUnits.Helper;

namespace TellaLin.Facade.NUnits
{
	[TestFixture]
	public class HolidayServiceTest : Core.BaseInterfaceTest<IClientHolidayService>
	{
        /// <summary>
        /// Helper built from both the business-layer and the client holiday service, used by every
        /// test here except TestHolidayStructureCopy.
        /// </summary>
        private readonly HolidayServiceHelper service;

        public HolidayServiceTest()
            : base(ClientFactory.ClientHolidayService)
		{
            // this.Service is already set by the base constructor from
            // ClientFactory.ClientHolidayService, so it can be handed to the helper here.
            service = new HolidayServiceHelper(Business.Factory.HolidayService, this.Service);
		}

        /// <summary>
        /// Static cache, so every test and fixture instance gets the same list and the same stub
        /// objects, and any change one test makes to them is seen by later tests.
        /// </summary>
        private static List<ICountry> testHolidays;
        public static List<ICountry> TestHolidays
        {
            get
            {
                // After the first call the cached list is returned unchanged, and the stubs below
                // are built only once.
                if (testHolidays != null)
                    return testHolidays;

                testHolidays = new List<ICountry>();

                var einheit = new FixHolidayStub { Day = 3, Month = 10, Name = "Tag der deutschen Einheit" };
                var deutschland = new CountryStub
                                      {
                                          Name = "Deutschland",
                                          FixHolidays = new[] {einheit},
                                          Districts = new []
                                                          {
                                                              new DistrictStub
                                                                  {
                                                                      Name = "Bremen",
                                                                      EasterDay = new EasterDayStub { Name = "Ostern" },
                                                                      Pentecost = new PentecostStub { Name = "Pfinsten" }
                                                                  },
                                                              new DistrictStub
                                                                  {
                                                                      Name = "Hessen",
                                                                      EasterDay = new EasterDayStub { Name = "Ostern" },
                                                                      Pentecost = new PentecostStub { Name = "Pfinsten" }
                                                                  }
                                                          }
                                      };
                testHolidays.Add(deutschland);

                // England gets only a name, with no fixed holidays or districts, so the
                // definitions also cover a country that has nothing else set.
                var england = new CountryStub {Name = "England"};
                testHolidays.Add(england);

                return testHolidays;
            }
        }
	    
        [Test]
        public void SearchHolidays()
        {
            var connection = TestDatabaseProvider.DatabaseConnection;
            // The definitions are stored before the district id is read below, which takes the
            // first district of the first country (Bremen).
            service.SetHolidayDefinitionsToDb(connection, TestHolidays);

            // The current user is looked up by the logon name that the client GUI provider reports
            // for this connection.
            var user = Business.Factory.UserService.GetCurrentUser(connection, ClientFactory.TpClientGuiProvider.GetLogonName(connection));
            user.DefaultDistrictId = TestHolidays[0].Districts[0].Id;
            // The user is saved with the new default district before GetCountryInformation is
            // called with that user's id. The country and district ids it returns then become the
            // search filter.
            Business.Factory.UserService.SaveUser(connection, user);

            Guid countryId;
            Guid districtId;
            Business.Factory.SummaryService.GetCountryInformation(connection,
                                                                           user.Id,
                                                                           new DateTime(DateTime.Now.Year, 1, 1),
                                                                           out countryId,
                                                                           out districtId);
            IHolidaySearch holidaySearch = new HolidaySearchStub();
            holidaySearch.CountryId = countryId;
            holidaySearch.DistrictId = districtId;
            // The range spans 1 January to 31 December of the year in which the test runs.
            holidaySearch.StartRange = new DateTime(DateTime.Now.Year, 1,  1);
            holidaySearch.EndRange = new DateTime(DateTime.Now.Year, 12, 31);
            service.SearchHolidays(connection, holidaySearch);
        }

        [Test]
        public void DefaultHolidayDefinition()
        {
            service.SetDefaultHolidayDefinitions(TestHolidays);
        }

        [Test]
        public void XmlHolidayFile()
        {
            service.SetHolidayDefinitionsToXml("testFeiertage.xml", TestHolidays);
        }

        [Test]
        public void TestHolidayStructureCopy()
        {
            // This local named service holds the default definitions list and hides the helper
            // field of the same name inside this method.
            var service = this.Service.GetDefaultHolidayDefinitions();
            // Clones the definitions into CountryStub instances and compares the clone with the
            // source list through the static helper.
            var clonedStructure = PrilaVia.Utils.ObjectHelper.CloneCollection<CountryStub, ICountry>(service);
            HolidayServiceHelper.Compare(clonedStructure, service, true);
        }

        [Test]
        public void DatabaseHolidayFile()
        {
            var connection = TestDatabaseProvider.DatabaseConnection;
            // Reads the default definitions from the client service and writes them to the
            // database through the helper.
            var holidays = this.Service.GetDefaultHolidayDefinitions();
            service.SetHolidayDefinitionsToDb(connection, holidays);
        }
	}
}
