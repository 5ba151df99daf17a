/*
 * WPF validation rule that accepts a value only when it parses as a 32-bit integer, and maps each
 * kind of parse failure to a localized message in the returned ValidationResult.
 */
using System;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    public class Integer32Rule : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            Int32 integerValue;

            try
            {
                // A null or non-string value is not treated as a format error: it throws before or
                // during parsing and lands in the general catch below.
                integerValue = Int32.Parse((string)value);
            }
            catch (FormatException)
            {
                return new ValidationResult(false, Resources.Integer32Rule_InputMustBeNumeric);
            }
            catch (OverflowException)
            {
                return new ValidationResult(false, Resources.Common_InputTooLargeMaxValueIs + " " + int.MaxValue);
            }
            catch (Exception e)
            {
                return new ValidationResult(false, Resources.Common_UnexpectedError + ": " + e.Message);
            }

            return new ValidationResult(true, null);
        }
    }
}
