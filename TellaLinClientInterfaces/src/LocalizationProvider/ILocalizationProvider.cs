/*
 * Holds the current UI culture and lists the languages a user may pick.
 */
using System.Collections.Generic;
using System.Globalization;
using TellaLin.ClientInterfaces.Core;
using TellaLin.Dao.Localization;

namespace TellaLin.ClientInterfaces.LocalizationProvider
{
    /// <summary>
    /// The user's language and the languages available.
    /// </summary>
    public interface ILocalizationProvider : ITellaLinService
    {
        CultureInfo CurrentCultureInfo { get; set; }
        List<ILanguage> AvailableLanguages { get; }
        /// <summary>
        /// LanguageSelection passes the chosen language through this before storing the result in
        /// CurrentCultureInfo.
        /// </summary>
        CultureInfo ConvertToCulture(ILanguage language);
    }
}
