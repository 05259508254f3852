/*
 * Fails with "Number not valid" unless the value's text parses as a double of zero or more, so "0"
 * and "3" pass and "-1" fails.
 */
using System.Windows.Controls;


namespace GarbeVia.PresentationLayer.Validators
{
	public class ProductUnitCountValidator : ValidationRule
	{
		public override ValidationResult Validate( object value, System.Globalization.CultureInfo cultureInfo )
		{
			double count = 0;

			// Проверка, является ли значение неотрицательным числом
			if ( !double.TryParse( value.ToString(), out count ) || count < 0 )
			    return new ValidationResult( false, "Number not valid" );
		    return new ValidationResult(true, null);
		}
	}
}
