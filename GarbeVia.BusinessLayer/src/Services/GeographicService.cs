using System;
using System.Collections.Generic;
using System.Linq;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer.Services
{
    /// <summary>
    /// Cultures and countries from the local database. ServicesRepository makes a new instance on
    /// every request, so the service keeps no state of its own.
    /// </summary>
    public class GeographicService : IGeographicService
    {
        public string Name { get { return "GeographicService"; } }

        /// <summary>
        /// Finds the country of the geographic culture through LocalizationCountries and returns
        /// its localization in the language culture, or null when either is missing.
        /// </summary>
        public BetaCountryLocalization GetBetaCountry(LocalizationCulture geographicCulture, LocalizationCulture languageCulture)
        {
            GarbeViaEntities context = AppContext.Current.DataContext;
            Guid geographicCultureId = geographicCulture.CultureId;
            Guid languageCultureId = languageCulture.CultureId;

            var country = context.LocalizationCountries.FirstOrDefault(item => item.LocalizationCultreId == geographicCultureId);
            if (country == null)
                return null;

            Guid betaCountryId = country.BetaCountryId;
            return context.BetaCountryLocalizations.FirstOrDefault(item => item.BetaCountryId == betaCountryId && item.LocalizationCultureId == languageCultureId);
        }

        public LocalizationCulture GetLocalizationCulture(String cultureName)
        {
            GarbeViaEntities context = AppContext.Current.DataContext;
            // Returns null when no culture has this name, e.g. "cs-CZ".
            return context.LocalizationCultures.FirstOrDefault(item => item.Name == cultureName);
        }

        public List<LocalizationCulture> GetAllLocalizationCultures()
        {
            GarbeViaEntities context = AppContext.Current.DataContext;
            return context.LocalizationCultures.ToList();
        }

        /// <summary>
        /// The presentation keeps one literal dictionary per culture, so cs-CZ gives
        /// "Themes/Literals.cs-CZ.xaml", relative to the application.
        /// </summary>
        public string ResolveLiteralsFileForCulture(LocalizationCulture culture)
        {
            return string.Format("Themes/Literals.{0}.xaml", culture.Name);
        }
    }
}
