using System.Text.RegularExpressions;

namespace BranoMex.Common
{
    /// <summary>
    /// Expression of global URAdresses.
    /// </summary>
    public static class URLValidator
    {
        #region Methods
        /// <summary>
        /// Validates the URL.
        /// </summary>
        /// <returns><c>true</c> whether the given URL is valid, otherwise <c>false</c>.</returns>
        /// <param name="url">URL to be validated at string format.</param>
        public static bool IsValid(string url)
        {
            // The pattern is not anchored, so any substring match counts: "see example.com now" is
            // valid. The last label needs 2 to 6 letters, and a null url throws
            // ArgumentNullException.
            return Regex.IsMatch(url, @"[-a-zA-Z0-9@:%._\+~#=]{2,256}\.[a-z]{2,6}\b([-a-zA-Z0-9@:%_\+.~#?&\/=]*)", RegexOptions.IgnoreCase);
        }
        #endregion
    }
}
