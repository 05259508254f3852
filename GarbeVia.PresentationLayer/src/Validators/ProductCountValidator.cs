/*
 * Accepts a null value or text that parses to a number of zero or more. For example, "-0.5" or
 * "abc" fail, with a bare object as the error content.
 */
using System.Windows.Controls;



namespace GarbeVia.PresentationLayer.Validators
{
	public class ProductCountValidator : ValidationRule
	{ 
		public override ValidationResult Validate( object value, System.Globalization.CultureInfo cultureInfo )
		{
			if ( value != null )
			{
				double count = 0;

				// Проверка, является ли значение неотрицательным числом
				if ( !double.TryParse( value.ToString(), out count ) || count < 0 )
					return new ValidationResult( false, new object() );
			}

			return new ValidationResult( true, null );
		}
	}
}
