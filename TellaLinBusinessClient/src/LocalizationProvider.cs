/*
 * Reads and writes the user's interface culture through RegLocalization and lists the selectable
 * languages stored in Locale\TellaLin.xml under the start-up path. Each property access creates a
 * new RegLocalization, so the culture is read again from the settings file every time.
 * ConvertToCulture treats a language's Code as a culture identifier.
 */
using System.Collections.Generic;
using System.Globalization;

using PrilaVia;
using PrilaVia.Data;
using PrilaVia.Data.Util;
using PrilaVia.Data.Xml;

using TellaLin.Business.Client.Registry;
using TellaLin.ClientInterfaces.LocalizationProvider;
using TellaLin.ClientInterfaces.Core;
using TellaLin.Dao.Localization;

namespace TellaLin.Business.Client
{
	public class LocalizationProvider : ClientServiceBase, ILocalizationProvider
	{
		public System.Globalization.CultureInfo CurrentCultureInfo
		{
			get
			{
				// Null when no valid language is stored.
				return new RegLocalization().Culture;
			}
			set
			{
				new RegLocalization().Culture = value;
			}
		}
		
		public List<ILanguage> AvailableLanguages
		{
			get
			{
				List<ILanguage> languages;
				XmlPersister persister= new XmlPersister(PRODUCT, StartUpPath + @"\Locale\TellaLin.xml");
				using (ObjectMapper mapper= new ObjectMapper(persister))
				{
					languages= new List<ILanguage>(new ListAdapter<ILanguage>(mapper.FlatSelect(typeof(Localization.Language), null)));
				}
				return languages;
			}
		}
		
		public CultureInfo ConvertToCulture(ILanguage language)
		{
			return new CultureInfo(language.Code);
		}
    }
}
