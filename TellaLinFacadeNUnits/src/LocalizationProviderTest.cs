/*
 * Checks the localization provider from the client factory. It sets two cultures in turn and reads
 * each one back through CurrentCultureInfo. It also checks that exactly two languages are offered
 * and that each converts to a non-null culture.
 */
using System.Globalization;
using NUnit.Framework;
using TellaLin.Business.Client;
using TellaLin.ClientInterfaces.LocalizationProvider;

namespace TellaLin.Facade.NUnits
{
	[TestFixture]
	public class LocalizationProviderTest : Core.BaseInterfaceTest<ILocalizationProvider>
	{
        public LocalizationProviderTest()
            : base(ClientFactory.LocalizationProvider)
		{
		}

		[Test]
		public void TestCultureInfo()
		{
			var culture = new CultureInfo("de-DE");
		    this.Service.CurrentCultureInfo = culture;
			Assert.AreEqual(culture, this.Service.CurrentCultureInfo);
			culture = new CultureInfo("en-GB");
		    this.Service.CurrentCultureInfo = culture;
			Assert.AreEqual(culture, this.Service.CurrentCultureInfo);
		}

		[Test]
		public void TestAvailableLanguages()
		{
		    var languages = this.Service.AvailableLanguages;
			// The expected count is fixed at two, so adding or removing a provider language makes
			// this assertion fail.
			Assert.AreEqual(2, languages.Count, "Wrong count of available languages");

		    foreach (var language in languages)
			{
				Assert.IsNotNull(this.Service.ConvertToCulture(language), "Could not convert language to cultureinfo");
			}
		}
	}
}
