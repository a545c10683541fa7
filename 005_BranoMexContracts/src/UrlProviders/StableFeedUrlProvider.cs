/*
 * Fixes the feed name to "stable" and keeps the base action URL format, which does not put the
 * feed into the URL.
 */
using System.Globalization;

namespace BranoMex.Contracts.UrlProviders
{
    public sealed class StableFeedUrlProvider : BaseFeedUrlProvider
    {
        public StableFeedUrlProvider(CultureInfo cultureInfo) : base("stable", "https://redirect.example/?p=LORDEMEX&v={0}.{1}&l={2}&t={3}", cultureInfo)
        {
        }
    }
}
