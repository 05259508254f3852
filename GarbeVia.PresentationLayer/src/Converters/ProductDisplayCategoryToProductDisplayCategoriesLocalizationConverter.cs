using System;
using System.Linq;
using System.Windows.Data;
using GarbeVia.BusinessLayer.Model;
using AppContext = GarbeVia.BusinessLayer.AppContext;

namespace GarbeVia.PresentationLayer.Converters
{
    /// <summary>
    /// Between the order's display category and its localization for the culture given as the
    /// converter parameter, which is what the display-category list holds.
    /// </summary>
    class ProductDisplayCategoryToProductDisplayCategoriesLocalizationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is ProductDisplayCategory && parameter is LocalizationCulture)
            {
                Guid displayCategoryId = ((ProductDisplayCategory)value).DisplayCategoryId;
                string cultureName = ((LocalizationCulture)parameter).Name;

                // Matches on culture Name, like the list itself; null when the category has no
                // localization for that culture.
                return AppContext.Current.DataContext.ProductDisplayCategoriesLocalizations
                    .Where(item => item.DisplayCategoryId == displayCategoryId && item.LocalizationCulture.Name == cultureName)
                    .FirstOrDefault();
            }
            else
                return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // No selection (while the list is refilled) leaves the order's display category as it
            // is.
            if (value is ProductDisplayCategoriesLocalization)
                return ((ProductDisplayCategoriesLocalization)value).ProductDisplayCategory;
            else
                return Binding.DoNothing;
        }
    }
}
