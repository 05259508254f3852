/*
 * Turns a Guid bound in a beta order grid cell into display text, picking the lookup from the
 * converter parameter string. Projectants, product families and users give names, regions,
 * countries and building types give localized names in the default interface culture, and regions
 * can also give their id number. Results are kept in a static two-level cache keyed by parameter,
 * then by Guid, and shared by every instance, so each Guid is looked up in
 * AppContext.Current.DataContext once per parameter. The "numberColumn" parameter instead hands
 * out consecutive row numbers from the static CurrentIndex counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Globalization;
using System.Windows;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Model;
using static GarbeVia.BusinessLayer.Settings;
using GarbeVia.PresentationLayer;

namespace GarbeVia.PresentationLayer.Converters
{
    public class BetaOrderColumnIdToValueConverter : IValueConverter
    {
        /// <summary>
        /// Backing counter for row numbering, where 0 is read as unset.
        /// </summary>
        private static int currentIndex;
        public static int CurrentIndex
        {
            // Reading maps 0 to 1, so numbering starts at 1 and setting 0 restarts it: after
            // setting 0, the next "numberColumn" conversion returns 1 and leaves the counter at 2.
            get
            {
                if (currentIndex == 0)
                    currentIndex = 1;
                return currentIndex;
            }
            set
            {
                currentIndex = value;
            }
        }
        
        /// <summary>
        /// Outer key is the converter parameter and inner key the Guid, created lazily by Cache;
        /// nothing in this class removes entries.
        /// </summary>
        private static Dictionary<string, Dictionary<Guid, string>> cache;

        private static Dictionary<string, Dictionary<Guid, string>> Cache
        {
            get
            {
                return cache ?? (cache = new Dictionary<string, Dictionary<Guid, string>>());
            }
        }

        /// <summary>
        /// The inner dictionary for paramName must already exist, and Add throws on a duplicate
        /// Guid, so this is only reached after Convert has found the key absent.
        /// </summary>
        private static string CacheObject(string paramName, Guid key, string value)
        {
            Cache[paramName].Add(key, value);

            return value;
        }

        /// <summary>
        /// Both keys must exist, since a missing one throws KeyNotFoundException.
        /// </summary>
        private static string GetCachedObject(string param, Guid key)
        {
            return Cache[param][key];
        }   
        
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (culture == null && targetType == null)
            {
            }

            if (value != null
                && value is Guid
                && parameter != null)
            {
                string param = parameter.ToString();
                Guid key = (Guid)value;

                // A new parameter gets an empty inner dictionary so CacheObject can add to it, and
                // an existing one is checked for a hit, which skips the data context query.
                if (!Cache.ContainsKey(param))
                    Cache.Add(param, new Dictionary<Guid, string>());
                else
                {
                    if (Cache[param].ContainsKey(key))
                        return GetCachedObject(param, key);
                }

                if (param == "projectant")
                {
                    Projectant projectant = AppContext.Current.DataContext.Projectants.FirstOrDefault(item => item.ProjectantId == key);

                    if (projectant != null)
                    {
                        return CacheObject(param, key, projectant.Name);
                    }
                }

                if (param == "region")
                {
                    BetaRegion region = AppContext.Current.DataContext.BetaRegions.FirstOrDefault(item => item.BetaRegionId == key);

                    if (region != null)
                    {
                        // Matches the localization by culture id against the default interface
                        // culture; if none exists, control falls through and the Guid is cached as
                        // empty text.
                        BetaRegionLocalization localization = region.BetaRegionLocalizations.FirstOrDefault(item => item.LocalizationCultureId == GarbeVia.BusinessLayer.Settings.DefaultSettings.DefaultInterfaceCulture.CultureId);

                        if (localization != null)
                            return CacheObject(param, key, localization.BetaRegionName);
                    }
                }

                if (param == "regionNumber")
                {
                    BetaRegion region = AppContext.Current.DataContext.BetaRegions.FirstOrDefault(item => item.BetaRegionId == key);

                    if (region != null)
                    {
                        return CacheObject(param, key, region.BetaIdNumber.ToString());
                    }
                }

                if (param == "country")
                {
                    BetaCountry country = AppContext.Current.DataContext.BetaCountries.FirstOrDefault(item => item.BetaCountryId == key);

                    if (country != null)
                    {
                        BetaCountryLocalization localization = country.BetaCountryLocalizations.FirstOrDefault(item => item.LocalizationCultureId == GarbeVia.BusinessLayer.Settings.DefaultSettings.DefaultInterfaceCulture.CultureId);

                        if (localization != null)
                            return CacheObject(param, key, localization.BetaCountryName);
                    }
                }

                if (param == "projectant")
                {
                    Projectant projectant = AppContext.Current.DataContext.Projectants.FirstOrDefault(item => item.ProjectantId == key);

                    if (projectant != null)
                        return CacheObject(param, key, projectant.Name);
                }

                if (param == "productFamily")
                {
                    ProductFamily productFamily = AppContext.Current.DataContext.ProductFamilies.FirstOrDefault(item => item.ProductFamilyId == key);
                    
                    if (productFamily != null)
                        return CacheObject(param, key, productFamily.Name);
                }

                if (param == "buildingType")
                {
                    BuildingType type = AppContext.Current.DataContext.BuildingTypes.FirstOrDefault(item => item.BuildingTypeId == key);

                    if (type != null)
                    {
                        // Unlike the region and country branches, the culture id is read through
                        // the LocalizationCulture navigation property.
                        BuildingTypeLocalization localization = type.BuildingTypeLocalizations.FirstOrDefault(item => item.LocalizationCulture.CultureId == GarbeVia.BusinessLayer.Settings.DefaultSettings.DefaultInterfaceCulture.CultureId);

                        if (localization != null)
                            return CacheObject(param, key, localization.BuildingTypeName);
                    }
                }

                if (param == "userId")
                {
                    User user = AppContext.Current.DataContext.Users.FirstOrDefault(item => item.UserId == key);

                    if (user != null)
                        return CacheObject(param, key, user.Name + " " + user.Surname);
                }

                // Row numbers are not cached, so each call advances the shared counter, and the
                // result is an int rather than a string.
                if (param == "numberColumn")
                {
                    return CurrentIndex++;
                }

                // An unknown parameter or Guid is cached as empty text, so later calls for that
                // pair return empty without querying again, even if the entity appears afterwards.
                CacheObject(param, key, string.Empty);
            }

            // Also reached for a null or non-Guid value or a null parameter.
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
