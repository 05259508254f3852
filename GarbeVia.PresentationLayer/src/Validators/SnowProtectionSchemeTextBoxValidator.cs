/*
 * Accepts null, or text that parses as a double greater than zero. "0" and "-2" fail while "4"
 * passes, and a failure carries a bare object instead of a message.
 */
using System.Windows;
using System.Windows.Controls;
using System.Globalization;

namespace GarbeVia.PresentationLayer.Validators
{
    public class SnowProtectionSchemeTextBoxValidator : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (null != value)
            {
                double result = 0;
                if (!double.TryParse(value.ToString(), out result) || result <= 0)
                    return new ValidationResult(false, new object());
            }
            return new ValidationResult(true, null);
        }
    }
}
