/*
 * Builds URLs by filling a template with the app version, a culture and an action, then appending
 * a referral parameter from the skin when one is configured. The skin service is resolved once at
 * construction.
 */
using System.Globalization;
using BranoMex.Common;
using BranoMex.Localization;
using DevExpress.Mvvm;

namespace BranoMex.Contracts.UrlProviders
{
    public abstract class BaseUrlProvider : IUrlProvider
    {
        protected readonly string UrlTemplate;
        protected readonly ISkin IniSkin;
        protected readonly CultureInfo CultureInfo;
        protected BaseUrlProvider(string urlTemplate, CultureInfo cultureInfo = null) {
            UrlTemplate = urlTemplate;
            CultureInfo = cultureInfo;
            // Resolved from the DevExpress service container at construction; it may be null,
            // which AddRefer tolerates.
            IniSkin = ServiceContainer.Default.GetService<ISkin>();
        }
        protected string AddRefer(string url) {
            // Whitespace-only or missing refer values are skipped; the parameter is appended with
            // "&", so the template must already contain a query string.
            if (!string.IsNullOrWhiteSpace(IniSkin?.Refer)) {
                url += $"&refer={IniSkin.Refer}";
            }
            return url;
        }
        /// <summary>
        /// With version 4.2, culture "en-US" and an action value X, the placeholders become "4",
        /// "2", "en-US" and X's enum name, and the refer parameter is appended after them.
        /// </summary>
        public virtual string GetUrl(UrlActions action) {
            CultureInfo culture = CultureInfo ?? LocalizationService.DefaultCulture;
            var version = ApplicationInfo.Version;
            string url = string.Format(UrlTemplate, version.Major, version.Minor, culture.Name, action);
            return AddRefer(url);
        }
    }
}
