/*
 * WPF validation rule accepting text that parses, in the current culture, as a double from 0 to
 * 360 inclusive; non-string values fail as unparsable.
 */
using System;
using System.Windows.Controls;

namespace TwDsUi.Common
{
	public class AngleRangeRule : ValidationRule
	{
		public override ValidationResult Validate( Object value, System.Globalization.CultureInfo cultureInfo ) {
			double val;

			if ( ! double.TryParse( value as string, out val ) ) {
				return new ValidationResult( false, "文字列が不正です" );
			}

			if ( 
				( val < 0f ) || ( val > 360f )
			   ) {
				return new ValidationResult( false, "値の範囲が不正です" );
			}

			return new ValidationResult( true, null );
		}

		public void Initialize( ) {
		}
	}
}
