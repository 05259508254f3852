/*
 * Picks the localization of a bound BetaRegion whose culture name equals that of the
 * LocalizationCulture passed as the converter parameter, and passes values back unchanged.
 */
using System;
using System.Linq;
using System.Windows.Data;
using System.Globalization;
using System.Windows;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer;

namespace GarbeVia.PresentationLayer.Converters
{
    class BetaRegionToBetaRegionLocalizationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Exact type checks, so subclasses of either type take the else branch and get a fresh
            // placeholder object.
            if (value != null
                && parameter != null
                && value.GetType() == typeof(BetaRegion)
                && parameter.GetType() == typeof(LocalizationCulture))
            {
                BetaRegion region = (BetaRegion)value;
                LocalizationCulture localization = (LocalizationCulture)parameter;

                // First throws InvalidOperationException when the region has no localization with
                // that culture name.
                return region.BetaRegionLocalizations
                    .Where(item => item.LocalizationCulture.Name == localization.Name)
                    .First();
            }
            else
                return new object();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value is returned untouched, without mapping a localization back to its region;
            // any other target type gets a new plain object.
            if (value != null
                && targetType == typeof(BetaRegion))
            {
                return value;
            }
            else
                return new object();
        }
    }
}
