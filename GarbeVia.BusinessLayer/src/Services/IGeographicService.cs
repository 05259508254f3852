using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer.Services
{
    /// <summary>
    /// Rozhranie predpisuje servis pre prácu s geografickými konceptami.
    /// </summary>
    public interface IGeographicService : IService
    {
        /// <summary>
        /// Vráti kultúru z databázy.
        /// </summary>
        /// <param name="geographicCulture"></param>
        /// <param name="languageCulture"></param>
        /// <returns>Inštancia</returns>
        BetaCountryLocalization GetBetaCountry(LocalizationCulture geographicCulture, LocalizationCulture languageCulture);

        /// <summary>
        /// Gets the localization culture.
        /// </summary>
        /// <param name="cultureName">Name of the culture.</param>
        LocalizationCulture GetLocalizationCulture(String cultureName);

        /// <summary>
        /// Gets all localization cultures.
        /// </summary>
        List<LocalizationCulture> GetAllLocalizationCultures();

        /// <summary>
        /// Resolves the literals file for culture.
        /// </summary>
        /// <param name="culture">The localization culture.</param>
        /// <returns>
        /// path
        /// </returns>
        string ResolveLiteralsFileForCulture(LocalizationCulture culture);
    }

}
