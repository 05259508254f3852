using System;
using System.Globalization;
using System.Windows.Controls;
using System.Text.RegularExpressions;

namespace GarbeVia.PresentationLayer.Validators
{
    /// <summary>
    /// Walidator roof value item
    /// </summary>
    public class RoofValueItemValidator : ValidationRule
    {
        /// <summary>
        /// Sprawdza czy wartość wprowadzona przez parametr value jest liczbą
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cultureInfo">Informacja o kulturze (w tym sensie jak będą zapisywane liczby zmiennoprzecinkowe)</param>
        /// <returns></returns>
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            // Null counts as valid.
            if (value != null)
            {
                String text = value.ToString();
                // Allows an optional sign, digits, at most one dot and at least one trailing
                // digit. "-1.5", ".5" and "+3" pass, while "1.", "1e3" and "1,5" fail. The culture
                // is ignored, so only a dot separates decimals.
                Regex rgx = new Regex(@"^[-+]?[0-9]*\.?[0-9]+$");
                if (!rgx.IsMatch(text))
                {
                    return new ValidationResult(false, "Value not a number.");
                }
            }
            return new ValidationResult(true, null);
        }
    }
}
