using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Lorvonia.Core.Data;

namespace Lorvonia.Core.Utilities
{
    /// <summary>
    /// Checks and reformats what the user types into the forms.
    /// </summary>
    public static class ValidateFormData
    {
        public static bool AlphaNumericIsValid(string text)
        {
            return !string.IsNullOrEmpty(text) && text.All(char.IsLetterOrDigit);
        }

        public static bool EmailAddressIsValid(string emailAddress)
        {
            return !string.IsNullOrEmpty(emailAddress) && Regex.IsMatch(emailAddress, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        public static bool IsDecimal(string text)
        {
            decimal value;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value);
        }

        public static bool IsNumeric(string text)
        {
            return !string.IsNullOrEmpty(text) && text.All(char.IsDigit);
        }

        /// <summary>
        /// Digits only, with the dialling code in front: a leading "+" or "00" already carries
        /// one, and a leading "0" is the national trunk prefix that the dialling code replaces.
        /// </summary>
        public static string InternationalMobileNumber(string mobileNumber, string dialingCode)
        {
            if (string.IsNullOrEmpty(mobileNumber))
            {
                return mobileNumber;
            }

            var code = new string((dialingCode ?? string.Empty).Where(char.IsDigit).ToArray());
            var number = new string(mobileNumber.Where(char.IsDigit).ToArray());

            if (mobileNumber.TrimStart().StartsWith("+") || number.StartsWith("00"))
            {
                return number.StartsWith("00") ? number.Substring(2) : number;
            }

            if (number.StartsWith("0"))
            {
                return code + number.Substring(1);
            }

            return number.StartsWith(code) ? number : code + number;
        }

        /// <summary>
        /// Keeps the last four characters and masks the rest, so a number already masked by the
        /// card page comes out the same.
        /// </summary>
        public static string MaskCardNumber(string cardNumber)
        {
            if (string.IsNullOrEmpty(cardNumber) || cardNumber.Length <= 4)
            {
                return cardNumber;
            }

            return new string('*', cardNumber.Length - 4) + cardNumber.Substring(cardNumber.Length - 4);
        }

        /// <summary>
        /// Empty when the password meets Constants.PasswordFormatRegEx over its whole length,
        /// otherwise the reason to show.
        /// </summary>
        public static string ValidatePasswordFormat(string password)
        {
            if (password != null && Regex.IsMatch(password, "^(?:" + Constants.PasswordFormatRegEx + ")$"))
            {
                return string.Empty;
            }

            return "Your password must be 6 to 20 characters long and contain at least one number, one lower case and one upper case letter";
        }
    }
}
