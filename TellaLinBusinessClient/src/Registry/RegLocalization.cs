/*
 * Turns the stored language code into a culture and maps neutral cultures to specific ones: de
 * becomes de-DE, and any other neutral culture becomes en-GB. A missing entry or a code that
 * CultureInfo rejects gives null.
 */
using System;
using System.Globalization;

namespace TellaLin.Business.Client.Registry
{
	internal class RegLocalization : RegistryBase
	{
		private CultureInfo culture;
		
		public RegLocalization()
		    : base("Localization")
		{
			ReadEntries();
		}
		
		protected void ReadEntries()
		{
			try
			{
				int lang= this.GetInteger("Language", -1);
				culture= (lang >= 0) ? new CultureInfo(lang) : null;
				if (culture != null)
					if (culture.IsNeutralCulture)
						switch (culture.Name)
						{
							case "de":
								culture= new CultureInfo("de-DE");
								break;
							case "en":
								culture= new CultureInfo("en-GB");
								break;
							default:
								culture= new CultureInfo("en-GB");
								break;
						};
			}
			catch (ArgumentException)
			{
				culture= null;
			}
		}
		
		public CultureInfo Culture
		{
			get { return culture; }
			set
			{
				culture= value;
				// Stores the culture's LCID, the same number that ReadEntries passes to
				// CultureInfo.
				SetInteger("Language", culture.LCID);
			}
		}
	}
}
