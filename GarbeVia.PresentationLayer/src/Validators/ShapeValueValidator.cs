/*
 * Accepts any value that parses as a double and is zero or more, such as "0" or "3". Values like
 * "-1" or "abc" fail with no message.
 */
using System.Globalization;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Validators
{
    class ShapeValueValidator : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            double result = -1;
            if (!double.TryParse(value.ToString(), out result) || result < 0)
            {
                return new ValidationResult(false, null);
            }

            return new ValidationResult(true, null);
        }
        
    }
}
