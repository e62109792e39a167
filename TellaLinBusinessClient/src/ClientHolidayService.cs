/*
 * Loads and saves public-holiday definitions to and from an XML file through an ObjectMapper with
 * an XmlPersister. The definitions form a tree of countries, their districts and each one's
 * official holidays. The default pair of methods works on holidays\Holidays.xml under the start-up
 * path and goes through the service resolved from ClientFactory. The explicit pair logs the call
 * and hands off to the private static load and save. Saving first normalizes the tree so that no
 * holiday object with an already-seen Id is shared, then clones the countries into concrete
 * Country and District objects, deletes the old file and writes every country.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

using PrilaVia;
using PrilaVia.Data;
using PrilaVia.Data.Util;
using PrilaVia.Data.Xml;
using PrilaVia.Model.PublicHolidays;
using PrilaVia.Model.PublicHolidays.Xml;
using PrilaVia.Utils;

using TellaLin.ClientInterfaces.HolidayService;
using TellaLin.ClientInterfaces.Core;

namespace TellaLin.Business.Client
{
    public class ClientHolidayService : ClientServiceBase, IClientHolidayService
    {
        public List<ICountry> GetDefaultHolidayDefinitions()
        {
            LogService.LogMethodInvocation(this.GetType(), "GetDefaultHolidayDefinitions");
            // Calls through ClientFactory rather than this instance, so the work lands on the
            // kernel's singleton.
            return ClientFactory.ClientHolidayService.GetHolidayDefinitionsFromXml(StartUpPath + @"\holidays\Holidays.xml");
        }

        public void SetDefaultHolidayDefinitions(List<ICountry> countryVOCollection)
        {
            LogService.LogMethodInvocation(this.GetType(), "SetDefaultHolidayDefinitions");
            ClientFactory.ClientHolidayService.SetHolidayDefinitionsToXml(StartUpPath + @"\holidays\Holidays.xml", countryVOCollection);
        }

        public List<ICountry> GetHolidayDefinitionsFromXml(string xmlFile)
        {
            LogService.LogMethodInvocation(this.GetType(), "GetHolidayDefinitionsFromXml", new object[]{xmlFile});
            return LoadFromXML(xmlFile);
        }

        public void SetHolidayDefinitionsToXml(string xmlFile, List<ICountry> countryVOCollection)
        {
            LogService.LogMethodInvocation(this.GetType(), "SetHolidayDefinitionsToXml", new object[] { xmlFile});
            SaveToXML(xmlFile, countryVOCollection);
        }

        /// <summary>
        /// Im (De)Serialisierungsprozess sind die Daos als Interfaces deklariert, so geht 
        /// der Serialisierer aber nicht in die Tiefe. Deshalb müssen vorm Serialisieren / 
        /// nach dem Deserialisieren die öffentlichen Felder in die eigentlichen Objekte 
        /// umkopiert werden, und anschließend der public-Kontent gelöscht/überschrieben 
        /// werden, sonst wird die Xml-Datei immer und immer größer.
        /// </summary>
        private static void AdjustDaoObjects(List<Country> collection)
        {
            foreach (Country item in collection)
            {
                Country country = (Country) item;

                country.ConvertAllToDaoObjects();
                // Districts are replaced by clones of type District, wrapped back into an
                // IDistrict list, so the loop below can cast each one to District.
                country.Districts = new List<IDistrict>(new ListAdapter<IDistrict>(ObjectHelper.CloneCollection<District, IDistrict>(country.Districts)));
                
                foreach (IDistrict di in country.Districts)
                {
                    District district = (District)di;
                    district.ConvertAllToDaoObjects();
                }
            }
        }

        private static void SaveToXML(string xmlFile, List<ICountry> countries)
        {
            // A null list writes nothing and leaves any existing file as it is.
            if (countries == null)
                return;

            // Runs on the caller's objects before cloning, so the caller's own holiday lists are
            // replaced too.
            NormalizeTree(countries);
            List<Country> clonedCountries = ObjectHelper.CloneCollection<Country, ICountry>(countries);
            AdjustDaoObjects(clonedCountries);
            UniversalFactory factory = new UniversalFactory();
            // The old file is removed so the persister writes into a fresh file; File.Delete does
            // not throw when the file is absent.
            File.Delete(xmlFile);
            ObjectMapper mapper = new ObjectMapper(factory, new XmlPersister("Holiday", xmlFile));
            foreach (Country item in clonedCountries)
            {
                mapper.Save(item);
            }
            mapper.Dispose();
        }

        private static List<ICountry> LoadFromXML(string xmlFile)
        {
            IObjectFactory factory = new UniversalFactory();
            ObjectMapper mapper = new ObjectMapper(factory, new XmlPersister("Holiday", xmlFile));
            // Selects every Country with no filter and wraps the result as a list of ICountry.
            List<ICountry> countries = new List<ICountry>(new ListAdapter<ICountry>(mapper.Select(typeof(Country), null)));
            mapper.Dispose();
            return countries;
        }

        delegate void NormalizeTreeDelegate(IDistrict district);
        private static void NormalizeTree(List<ICountry> list)
        {
            // Ids already seen anywhere in the tree, shared by all recursive calls.
            List<Guid> distinctHolidays = new List<Guid>();
            NormalizeTreeDelegate normalizeTree = null;
            // The variable is declared as null first so the anonymous method can refer to itself
            // and recurse.
            normalizeTree = delegate(IDistrict district)
            {
                // A country is also a district; its child districts are handled before its own
                // holidays. A holiday held by both a district and its country therefore stays the
                // original in the district, and the country gets the copy.
                if (district is ICountry)
                {
                    foreach(IDistrict iter in (((ICountry) district).Districts))
                    {
                        normalizeTree(iter);
                    }
                }
                IEnumerator<IOfficialHoliday> iterator = district.OfficialHolidays.GetEnumerator();
                List<IOfficialHoliday> holidaysList = new List<IOfficialHoliday>();
                while (iterator.MoveNext())
                {
                    IOfficialHoliday oh = iterator.Current;
                    // The first occurrence of an Id keeps its object and later ones get Copy();
                    // holiday ids A, B, A across the tree give original, original, copy.
                    if (distinctHolidays.Contains(oh.Id))
                    {
                        holidaysList.Add(oh.Copy());
                    }
                    else
                    {
                        holidaysList.Add(oh);
                        distinctHolidays.Add(oh.Id);
                    }
                }
                // The rebuilt list, in the same order, replaces the district's holidays.
                district.OfficialHolidays = holidaysList;
            };
            foreach (ICountry item in list)
            {
                normalizeTree(item);
            }
        }
    }
}
