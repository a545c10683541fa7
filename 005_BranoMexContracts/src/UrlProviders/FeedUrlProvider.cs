/*
 * Builds installer download URLs for a named feed, filling the template from the action's size
 * name, its bit version and the feed.
 */
namespace BranoMex.Contracts.UrlProviders
{
    public sealed class FeedUrlProvider : BaseFeedUrlProvider
    {
        public FeedUrlProvider(string feed) : base(feed, "https://downloads.example/eis/RalnetroAntiMalware{0}Setup{1}_UF_{2}.msi")
        {
        }

        /// <summary>
        /// This override uses no culture and does not call AddRefer, so no refer parameter is added
        /// to these URLs.
        /// </summary>
        public override string GetUrl(UrlActions urlAction)
        {
            return string.Format(UrlTemplate, urlAction.GetSizeName(), urlAction.GetBitVersion(), Feed);
        }
    }
}
