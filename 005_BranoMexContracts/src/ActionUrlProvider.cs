using System;
using System.Globalization;
using BranoMex.Common;
using BranoMex.Contracts.UrlProviders;
using BranoMex.Localization;
using DevExpress.Mvvm;

namespace BranoMex.Contracts
{
    /// <summary>
    /// Gets the action url
    /// </summary>
    public sealed class ActionUrlProvider : IUrlProvider
    {
        /// <summary>
        /// The template takes the major and minor version, the culture name and the action name, in
        /// that order; for version 12.3 in de-DE and action Help it yields
        /// "...&amp;v=12.3&amp;l=de-DE&amp;t=Help".
        /// </summary>
        private const string PUBLIC_URL = "http://redir.vendor.example/?p=LORDEMEX&v={0}.{1}&l={2}&t={3}";
        private readonly CultureInfo _cultureInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionUrlProvider" /> class.
        /// </summary>
        /// <param name="cultureInfo">The culture information.</param>
        public ActionUrlProvider( CultureInfo cultureInfo = null )
        {
            // A null culture is kept as null so the default culture is read at each call rather
            // than fixed here.
            _cultureInfo = cultureInfo;
        }

        /// <summary>
        /// Gets the URL.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <returns>String format for the url. Use string format to format a version string {0-1} a language string {2} and a action string {3}</returns>
        public string GetUrl( UrlActions action )
        {
            string url = GetPublicUrl( action );
            var skin = ServiceContainer.Default.GetService<ISkin>();
            // The refer parameter is appended only when a skin is registered and its value has
            // non-whitespace text; otherwise the URL ends with the action.
            if( !String.IsNullOrWhiteSpace( skin?.Refer ) )
            {
                url += String.Format( "&{0}={1}", "refer", skin.Refer );
            }
            return url;
        }

        private string GetPublicUrl( UrlActions action )
        {
            CultureInfo cultureInfo = _cultureInfo ?? LocalizationService.DefaultCulture;
            Version appVersion = ApplicationInfo.Version;
            return String.Format( PUBLIC_URL, appVersion.Major, appVersion.Minor, cultureInfo.Name, action );
        }
    }
}
