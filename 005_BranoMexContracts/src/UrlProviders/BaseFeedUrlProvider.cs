/*
 * Adds a read-only feed name to the base URL provider; whether it appears in a URL is left to
 * subclasses.
 */
using System.Globalization;

namespace BranoMex.Contracts.UrlProviders
{
    public abstract class BaseFeedUrlProvider : BaseUrlProvider, IFeedUrlProvider
    {
        /// <summary>
        /// Set once by the constructor and never changed afterwards.
        /// </summary>
        public string Feed { get; }

        protected BaseFeedUrlProvider(string feed, string urlTemplate, CultureInfo cultureInfo = null) : base(urlTemplate, cultureInfo)
        {
            Feed = feed;
        }
    }
}
