using System.Collections.Generic;
using PrilaVia.Model.PublicHolidays;
using TellaLin.ClientInterfaces.Core;

namespace TellaLin.ClientInterfaces.HolidayService
{
    /// <summary>
    /// Reads and writes holiday definitions in XML files (the default ones beside the programs).
    /// </summary>
    public interface IClientHolidayService : ITellaLinService
    {
        List<ICountry> GetDefaultHolidayDefinitions();
        void SetDefaultHolidayDefinitions(List<ICountry> countryVOCollection);
        List<ICountry> GetHolidayDefinitionsFromXml(string xmlFile);
        void SetHolidayDefinitionsToXml(string xmlFile, List<ICountry> countryVOCollection);
    }
}
