using System;
using System.Windows;
using System.Windows.Data;

namespace GarbeVia.PresentationLayer.Converters
{
    /// <summary>
    /// Shows an element only for shapes of the Target type or a type derived from it.
    /// </summary>
    public class IsShapeValueConverter : IValueConverter
    {
        public Type Target { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Target != null && Target.IsInstanceOfType(value) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
