/*
 * Shows a bound BetaRegion's description in the default interface culture, matched by culture
 * name, for one-way bindings.
 */
using System;
using System.Linq;
using System.Windows.Data;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.PresentationLayer;
using GarbeVia.BusinessLayer;

namespace GarbeVia.PresentationLayer.Converters
{
    public class BetaRegionToDescriptionStringConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            // An exact type check, so a subclass of BetaRegion is not converted.
            if (value != null
                && value.GetType() == typeof(BetaRegion))
            {
                BetaRegion region = (BetaRegion)value;

                var desc = region.BetaRegionLocalizations
                    .Where(item => item.LocalizationCulture.Name == GarbeVia.BusinessLayer.Settings.DefaultSettings.DefaultInterfaceCulture.Name).ToList();

                // If several localizations share the culture name, the first in collection order
                // is used.
                if (desc.Count > 0)
                    return desc.First().BetaRegionDescription;
            }

            // A missing localization, a null value or a non-BetaRegion value all yield a new plain
            // object rather than a string.
            return new Object();
        }

        /// <summary>
        /// One-way only, since back-conversion throws.
        /// </summary>
        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
