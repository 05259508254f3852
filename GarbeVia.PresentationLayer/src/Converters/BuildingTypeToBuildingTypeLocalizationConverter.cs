using System;
using System.Windows.Data;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;

namespace GarbeVia.PresentationLayer.Converters
{
    /// <summary>
    /// Between the order's building type and its localization for the culture given as the
    /// converter parameter, which is what the building-type list holds.
    /// </summary>
    class BuildingTypeToBuildingTypeLocalizationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is BuildingType && parameter is LocalizationCulture)
            {
                // Comes from the same data context as the list, so it is the very item the list
                // holds.
                return ServicesRepository.Current.GetService<IOrderService>()
                    .GetBuildingTypeLocalization((LocalizationCulture)parameter, (BuildingType)value);
            }
            else
                return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // No selection (while the list is refilled) leaves the order's building type as it is.
            if (value is BuildingTypeLocalization)
                return ((BuildingTypeLocalization)value).BuildingType;
            else
                return Binding.DoNothing;
        }
    }
}
