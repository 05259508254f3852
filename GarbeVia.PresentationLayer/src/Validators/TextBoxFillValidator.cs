/*
 * Fails only when the value's text is empty. Null passes, and so does whitespace such as " ",
 * because only the length is checked.
 */
using System.Globalization;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Validators
{
    class TextBoxFillValidator : ValidationRule
    {
        public override ValidationResult Validate(object value,
            CultureInfo cultureInfo)
        {
            if (value != null)
            {
                string text = value.ToString();
                if (text.Length == 0)
                    return new ValidationResult(false, "Value hasn't been provided.");
            }

            return new ValidationResult(true, null);
        }
    }
}
