/*
 * Turns an int or long byte count into a short size label for WPF data binding, using the largest
 * unit the value exceeds. The nested enum gives the binary thresholds for each unit. Conversion
 * works in one direction only.
 */
using System;
using System.Windows.Data;

namespace GarbeVia.PresentationLayer.Converters
{
    class FileSizeValueConverter : IValueConverter
    {
        /// <summary>
        /// Each member's value is its size in bytes, so the value can be used directly as both the
        /// threshold and the divisor.
        /// </summary>
        private	enum	Size
        {
            KiloByte = 1024,
	        MegaByte = 1048576,
	        GigaByte = 1073741824,
        }

        #region IValueConverter Members
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must not be null, because GetType is called on it. Any other type, or a
            // target type other than string, returns a plain new object.
            if ((value.GetType() == typeof(long) || value.GetType() == typeof (int)) && targetType == typeof(string))
            {
                long sizeInBytes = System.Convert.ToInt64( value );

                // The comparisons are strict and the division is integer, so the result is
                // truncated. For example, 1024 bytes gives "1024 B", and 1,572,864 bytes gives "1
                // MB".
                if (sizeInBytes > (long) Size.GigaByte)
                    return string.Format("{0} GB", sizeInBytes / (long)Size.GigaByte);
                else if (sizeInBytes > (long) Size.MegaByte)
                    return string.Format("{0} MB", sizeInBytes / (long)Size.MegaByte);
                else if (sizeInBytes > (long) Size.KiloByte)
	                return string.Format("{0} kB", sizeInBytes / (long)Size.KiloByte);
                else
                    return string.Format("{0} B", sizeInBytes);
            }
            else
                return new object();
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
