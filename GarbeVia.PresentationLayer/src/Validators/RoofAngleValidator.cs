/*
 * Rejects parsed angles below 12 or above 90, so 11.9 and 91 fail while 12 and 90 pass. Text that
 * does not parse as a number still passes, as does a null value.
 */
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Validators
{
    public class RoofAngleValidator : ValidationRule
    {
        public override ValidationResult Validate( object value, System.Globalization.CultureInfo cultureInfo )
        {
            if ( value != null )
            {
                double angle = 0;

                // Проверка, лежит ли угол в допустимом диапазоне
                if ( double.TryParse( value.ToString(), out angle ) )
                {
                    if (angle < 12 || angle > 90)
                    {
                        return new ValidationResult( false, new object() );
                    }
                }
            }

            return new ValidationResult( true, new object() );
        }
    }
}
