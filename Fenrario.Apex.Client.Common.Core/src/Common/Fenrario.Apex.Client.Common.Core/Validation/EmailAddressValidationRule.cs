/*
 * Checks an e-mail address by running the inherited string checks first, then a length limit and a
 * name@domain pattern, failing with ErrorText.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.Common.Core.Validation
{
    /// <summary>
    /// A validator for e-mail addresses: a string of at most MaxLength characters, of the form name@domain.
    /// </summary>
    public class EmailAddressValidationRule : StringValidationRule
    {
        private static readonly Regex EmailAddressPattern = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        public EmailAddressValidationRule()
        {
            AllowSpaces = false;
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            ValidationResult result = base.Validate(value, cultureInfo);
            if (!result.IsValid)
            {
                return result;
            }

            string address = value as string;
            // Null or empty input keeps the base's valid result here.
            if (string.IsNullOrEmpty(address))
            {
                return result;
            }

            // A MaxLength of zero or less skips the length check.
            if ((MaxLength > 0 && address.Length > MaxLength) || !EmailAddressPattern.IsMatch(address))
            {
                return new ValidationResult(false, ErrorText);
            }

            return result;
        }
    }
}
