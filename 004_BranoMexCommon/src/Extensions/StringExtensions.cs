using System;
using System.Linq;
using System.Text;

namespace BranoMex.Common.Extensions
{
    public static class StringExtensions
    {
        public static bool EqualsOrdinalIgnoreCase(this string value, string other)
        {
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool EqualsInvariantCultureIgnoreCase(this string value, string other)
        {
            // This is a culture-aware comparison and can differ from EqualsOrdinalIgnoreCase for
            // some characters.
            return string.Equals(value, other, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// A count at least as long as the string gives "", for example "ab".RemoveLast(5).
        /// "abcde".RemoveLast(2) gives "abc".
        /// </summary>
        public static string RemoveLast(this string value, int count)
        {
            return value.Substring(0, Math.Max(0, value.Length - count));
        }

        public static string FirstCharToUpper(this string value)
        {
            // Null and "" are returned unchanged; the first character is upper-cased with the
            // current culture.
            return string.IsNullOrEmpty(value) ? value : char.ToUpper(value[0]) + value.Substring(1);
        }

        public static StringBuilder AppendFormattedLine(this StringBuilder builder, string format, params object[] args)
        {
            return builder.AppendFormat(format, args).AppendLine();
        }

        /// <summary>
        /// Addresses separated by ';' or ',', trimmed, empty entries dropped.
        /// </summary>
        public static string[] SplitEmailAddresses(this string value)
        {
            // RemoveEmptyEntries keeps entries made only of blanks, so the Where after Trim drops
            // them. "a; ,b" gives ["a", "b"].
            return value.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(address => address.Trim())
                        .Where(address => address.Length > 0)
                        .ToArray();
        }

        public static string GenerateGuid()
        {
            // Uses the default "D" format: 36 characters with hyphens.
            return Guid.NewGuid().ToString();
        }
    }
}
