/*
 * Accepts only strings of one or more digits, so "007" passes while "-1", "1.5" and "" fail; a
 * null value passes.
 */
using System.Windows.Controls;
using System.Text.RegularExpressions;

namespace GarbeVia.PresentationLayer.Validators
{
	class AccessoriesValidator : ValidationRule
	{
		public override ValidationResult Validate( object value, System.Globalization.CultureInfo cultureInfo )
		{
			if ( value != null )
			{
				var serialNo = value.ToString();

				if ( !Regex.Match( serialNo, @"^0*[0-9][0-9]*$" ).Success )
				{
					return new ValidationResult( false, "Value not a number." );
				}
			}

			return new ValidationResult( true, null );
		}
	}
}
