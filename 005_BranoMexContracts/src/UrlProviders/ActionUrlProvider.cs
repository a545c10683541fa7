/*
 * Builds action URLs from the shared base template, using the optional culture, or the default
 * culture when none is given.
 */
using System.Globalization;

namespace BranoMex.Contracts.UrlProviders
{
    public sealed class ActionUrlProvider : BaseUrlProvider
    {
        public ActionUrlProvider(CultureInfo cultureInfo = null) : base("https://redirect.example/?p=LORDEMEX&v={0}.{1}&l={2}&t={3}", cultureInfo)
        {
        }
    }
}
