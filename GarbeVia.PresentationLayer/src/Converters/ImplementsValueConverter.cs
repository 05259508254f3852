using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace GarbeVia.PresentationLayer.Converters
{
    /// <summary>
    /// Shows an element only for shapes that implement the interface named by Target, for example
    /// "IRidge".
    /// </summary>
    public class ImplementsValueConverter : IValueConverter
    {
        /// <summary>
        /// Short or full name of the interface.
        /// </summary>
        public string Target { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool implements = value != null
                && value.GetType().GetInterfaces().Any(item => item.Name == Target || item.FullName == Target);
            return implements ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
