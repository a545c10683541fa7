using System.Globalization;
using BranoMex.Common;
using BranoMex.Contracts.UrlProviders;
using BranoMex.Localization;

namespace BranoMex.Contracts
{
    /// <summary>
    ///     The Stable feed URL provider for requests to the stable feed by the browser.
    /// </summary>
    public sealed class StableFeedUrlProvider : BaseFeedUrlProvider
    {
        private readonly CultureInfo _cultureInfo;
        /// <summary>
        /// Same template as the action provider: major.minor version, culture name and action, in
        /// that order.
        /// </summary>
        private const string PUBLIC_URL = "http://redir.vendor.example/?p=LORDEMEX&v={0}.{1}&l={2}&t={3}";

        /// <summary>
        ///     Initializes a new instance of the <see cref="StableFeedUrlProvider" /> class.
        /// </summary>
        /// <param name="cultureInfo">The culture info.</param>
        public StableFeedUrlProvider( CultureInfo cultureInfo )
            : base( "stable" )
        {
            // May be null; the default culture is then resolved at each call.
            _cultureInfo = cultureInfo;
        }

        /// <summary>
        ///     Gets the URL.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <returns>
        ///     System.String.
        /// </returns>
        public override string GetUrl( UrlActions action )
        {
            CultureInfo cultureInfo = _cultureInfo ?? LocalizationService.DefaultCulture;
            var appVersion = ApplicationInfo.Version;
            // AddRefer in the base class receives the fully formatted URL, so any parameter it
            // adds comes after the action.
            return AddRefer( string.Format(PUBLIC_URL, appVersion.Major, appVersion.Minor, cultureInfo.Name, action) );
        }
    }
}
