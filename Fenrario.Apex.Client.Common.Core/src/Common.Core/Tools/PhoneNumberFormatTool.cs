/*
 * Validates and formats phone numbers with the PhoneNumbers library, given a two-letter region
 * code. TryFormat and FormatCountryCode first screen input with the private character and length
 * checks, which share RemovePlusCharacter, and only then parse. TryFormat yields international
 * display form or false, while FormatCountryCode returns E.164 when valid and otherwise hands back
 * its input unchanged. IsValidForCountry skips the screening and relies only on the library.
 */
using System.Linq;
using PhoneNumbers;


namespace Fenrario.Apex.Client.Common.Core.Tools
{
    public static class PhoneNumberFormatTool
    {
        public static bool TryFormat(out string result, string phoneNumberToFormat, string iso2Code)
        {
            result = null;

            if (string.IsNullOrWhiteSpace(iso2Code)
                || string.IsNullOrWhiteSpace(phoneNumberToFormat)
                || ContainsInvalidCharacters(phoneNumberToFormat)
                || !IsValidPhoneNumberLength(phoneNumberToFormat))
            {
                return false;
            }

            var phoneNumberUtil = PhoneNumberUtil.GetInstance();
            try
            {
                var parsedPhoneNumber = phoneNumberUtil.Parse(phoneNumberToFormat, iso2Code);
                // The number must belong to the given region, not merely be valid somewhere.
                if (!phoneNumberUtil.IsValidNumberForRegion(parsedPhoneNumber, iso2Code))
                {
                    return false;
                }

                result = phoneNumberUtil.Format(parsedPhoneNumber, PhoneNumberFormat.INTERNATIONAL);
            }
            catch
            {
                return false;
            }

            return true;
        }

        public static string FormatCountryCode(string phoneNumber, string iso2Code)
        {
            if (!string.IsNullOrEmpty(iso2Code)
                && !string.IsNullOrEmpty(phoneNumber)
                && !ContainsInvalidCharacters(phoneNumber)
                && IsValidPhoneNumberLength(phoneNumber))
            {
                var phoneNumberUtil = PhoneNumberUtil.GetInstance();
                PhoneNumber parsedPhoneNumber;
                try
                {
                    parsedPhoneNumber = phoneNumberUtil.Parse(phoneNumber.Trim(), iso2Code);
                }
                catch (NumberParseException)
                {
                    // Unparsable input is returned as given rather than failing.
                    return phoneNumber;
                }
                // Unlike TryFormat, a number valid for any region is accepted, such as a +1 number
                // parsed with region GB.
                if (phoneNumberUtil.IsValidNumber(parsedPhoneNumber)
                    || phoneNumberUtil.IsValidNumberForRegion(parsedPhoneNumber, iso2Code))
                {
                    phoneNumber = phoneNumberUtil.Format(parsedPhoneNumber, PhoneNumberFormat.E164);
                }
            }

            return phoneNumber;
        }

        public static bool IsValidForCountry(string phoneNumber, string iso2Code)
        {
            if (string.IsNullOrWhiteSpace(phoneNumber) || string.IsNullOrWhiteSpace(iso2Code))
            {  
                return false;
            }

            var phoneNumberUtil = PhoneNumberUtil.GetInstance();
            try
            {
                var parsedPhoneNumber = phoneNumberUtil.Parse(phoneNumber, iso2Code);
                return phoneNumberUtil.IsValidNumberForRegion(parsedPhoneNumber, iso2Code);
            }
            catch (NumberParseException)
            {
                return false;
            }
        }

        private static bool ContainsInvalidCharacters(string phoneNumber)
        {
            const int API_PHONE_NUMBER_MAX_LENGTH = 15;

            // A string made only of plus signs, such as "++", counts as invalid.
            if (phoneNumber.All(c => c == '+'))
            {
                return true;
            }

            phoneNumber = RemovePlusCharacter(phoneNumber);
            // Only strings of at most 15 characters are judged here; longer ones are rejected by
            // IsValidPhoneNumberLength instead. Example: "+44 20" loses its plus, and the space
            // makes it invalid.
            return phoneNumber.Length <= API_PHONE_NUMBER_MAX_LENGTH && !phoneNumber.All(char.IsDigit);
        }

        private static bool IsValidPhoneNumberLength(string phoneNumber)
        {
            const int API_PHONE_NUMBER_MAX_LENGTH = 15;
            const int MIN_PHONE_NUMBER_LENGTH = 2;

            phoneNumber = RemovePlusCharacter(phoneNumber);
            // Example: "+1" becomes "1", one character, below the minimum of 2, so it fails.
            return phoneNumber.Length <= API_PHONE_NUMBER_MAX_LENGTH && phoneNumber.Length >= MIN_PHONE_NUMBER_LENGTH;
        }

        private static string RemovePlusCharacter(string phoneNumber)
        {
            // Only one leading plus is removed; callers have already rejected null or empty input,
            // so index 0 exists.
            if (phoneNumber[0] == '+')
            {
                return phoneNumber.Substring(1);
            }
            return phoneNumber;
        }
    }
}
