using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace BranoMex.Common
{
    /// <summary>
    /// Expression of global E-mail adresses.
    /// </summary>
    public static class EmailAddressValidator
    {
        #region Methods

        /// <summary>
        /// Validates the e-mail adress.
        /// </summary>
        /// <returns><c>true</c> whether the given e-mail adress is valid, otherwise <c>false</c>.</returns>
        /// <param name="data">E-Mail adress that to be validated as string.</param>
        public static bool IsValid(string data)
        {
            // DomainMapper only ever sets this flag to true, so it must be reset before every
            // validation.
            invalid = false;

            try
            {
                // e-mail adress cannot be non-existent. Exception must be thrown otherwise.
                if (string.IsNullOrEmpty(data))
                {
                    // Null or empty input takes the same catch path as a bad domain and returns
                    // false.
                    throw new InvalidOperationException();
                }

                data = Regex.Replace(data, @"(@)(.+)$", DomainMapper, RegexOptions.None);

                if (invalid)
                {
                    throw new InvalidOperationException();
                }

                // The local part is either quoted or starts and ends with a letter or digit, with
                // no double dots. The domain is either a bracketed IPv4 literal or dotted labels
                // ending in a 2 to 24 character top-level label. Matching ignores case.
                return Regex.IsMatch(data,
                    @"^(?("")("".+?(?<!\\)""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
                    @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$",
                    RegexOptions.IgnoreCase);
            }
            catch (InvalidOperationException)
            {
                // if the e-mail adress doesn't exist return false
                return false;
            }
        }


        /// <summary>
        /// Mapping of domain address value. This method also controls the part after @ sign of e-mail adress and it returns it as 'punycode'
        /// if it is used as Cyrillic alphabet prefix form.
        /// </summary>
        /// <param name="match">the match as type ‘Match’ from Regex.Replace method</param>
        /// <returns>address value after @ sign of the e-mail adress.</returns>
        private static string DomainMapper(Match match)
        {
            var grp_idn = new IdnMapping();

            var domainName = match.Groups[2].Value;

            try
            {
                domainName = grp_idn.GetAscii(domainName);
            }
            catch (ArgumentException)
            {
                // An exception thrown inside the Regex callback would escape Replace, so the
                // failure is recorded in the flag and checked after Replace.
                invalid = true;
            }

            return match.Groups[1].Value + domainName;
        }

        #endregion

        #region Fields

        /// <summary>
        /// The invalid adress correction parameter. It is used when the adress is not correct at a certain level.
        /// </summary>
        private static bool invalid;

        #endregion
    }
}
