/*
 * Localizable texts for the license-expiry email: title, body and footer. Each is keyed by its
 * field name in a section named after the class, so renaming the class changes the Section.
 */
using BranoMex.Localization;

namespace BranoMex.Contracts.Server.Localization
{
    public static class LicenseExpiredMailBuilder
    {
        public static readonly LocalString EmailTitle = new LocalString
        {
            Key = "EmailTitle",
            DefaultValue = "{0} product license is about to expire",
            Section = typeof(LicenseExpiredMailBuilder).Name
        };

        /// <summary>
        /// Takes four arguments in order: product name, time left, key and seat count. The \r\n\r\n
        /// leaves a blank line before the Key and Seats lines.
        /// </summary>
        public static readonly LocalString EmailBody = new LocalString
        {
            Key = "EmailBody",
            DefaultValue = "The following {0} license key expires in {1}:\r\n\r\nKey: {2}\r\nSeats: {3}",
            Section = typeof(LicenseExpiredMailBuilder).Name
        };

        public static readonly LocalString EmailFooter = new LocalString
        {
            Key = "EmailFooter",
            DefaultValue =
                "Login to {0} to view usage details.\r\n\r\nTo renew, please contact your partner manager or renew online at https://www.vendor.example/en/order/renew/",
            Section = typeof(LicenseExpiredMailBuilder).Name
        };
    }
}
