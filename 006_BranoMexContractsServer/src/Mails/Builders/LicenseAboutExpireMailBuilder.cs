/*
 * Builds an HTML mail about licenses close to expiry. The title carries the company short name,
 * and the body writes one formatted entry per license in the given list, followed by a footer with
 * the product name. The title, entry and footer templates are the string resources of
 * LicenseExpiredMailBuilder.
 */
namespace BranoMex.Contracts.Server.Mails.Builders
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    using BranoMex.Contracts.Server.Localization;

    public class LicenseAboutExpireMailBuilder : MailBuilder
    {
        public LicenseAboutExpireMailBuilder(ServerTools tools, List<LicenseItem> licenses)
            : base(tools)
        {
            _licenses = licenses;
            // Same effect as calling AddMediaType("text/html").
            MailBase.MediaType = "text/html";
        }

        protected override void OnBuildTitle(StringBuilder buffer)
        {
            buffer.Append(Tools.GetString(LicenseExpiredMailBuilder.EmailTitle, Tools.SkinProvider.CompanyShortName));
        }

        protected override Stream GetReportBodyStream()
        {
            var result = new MemoryStream();
            var writer = new StreamWriter(result);
            foreach (var license in _licenses)
            {
                // The day count is worded by hand: Days of 1 gives "1 day", Days of 3 gives "3
                // days". Two blank lines follow each entry.
                writer.WriteLine(
                    Tools.GetString(LicenseExpiredMailBuilder.EmailBody),
                    Tools.SkinProvider.LicenseTypesWithNames[license.License.LicenseType],
                    license.Days == 1 ? "1 day" : $"{license.Days} days",
                    license.License.LicenseKey,
                    license.License.Seats);
                writer.WriteLine();
                writer.WriteLine();
            }

            writer.WriteLine();
            writer.Write(Tools.GetString(LicenseExpiredMailBuilder.EmailFooter, Tools.SkinProvider.LORDEMEXName));
            // Flush moves buffered text into result, and the rewind lets Body read from byte 0.
            // Disposing the writer would also close result, which is returned.
            writer.Flush();
            result.Seek(0, SeekOrigin.Begin);
            return result;
        }

        private readonly List<LicenseItem> _licenses;
    }
}
