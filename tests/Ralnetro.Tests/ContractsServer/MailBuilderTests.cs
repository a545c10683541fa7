using System.IO;
using System.Net.Mail;
using System.Text;
using System.Threading;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Mails.Builders;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using PdfSharpCore.Pdf.IO;
using Xunit;

namespace Ralnetro.Tests.ContractsServer
{
    public class MailBuilderTests
    {
        private sealed class PdfMailConfiguration : IServerConfigurationProvider
        {
            /// <summary>
            /// The entry the builder needs here: Smtp.MessageContentType with the PDF MIME type.
            /// </summary>
            public Configuration<ApplicationConfigEntry> GetApplicationConfiguration() =>
                new Configuration<ApplicationConfigEntry>(new[]
                {
                    new ApplicationConfigEntry
                    {
                        ApplicationConfigEntryId = 1,
                        EntryTypeId = ApplicationConfigEntry.Smtp.MessageContentType.EntryTypeId,
                        Name = ApplicationConfigEntry.Smtp.MessageContentType.Name,
                        EntryValue = "application/pdf"
                    }
                });

            /// <summary>
            /// The other members return nothing or do nothing; the test uses only the title and
            /// body.
            /// </summary>
            public Configuration<EnterpriseUserConfigEntry> GetUserConfiguration(EnterpriseUser enterpriseUser) => null;

            public MailAddress[] GetMailAddressForAllEnterpriseUsers() => new MailAddress[0];

            public void SaveApplicationConfiguration()
            {
            }

            public void SaveUserConfiguration(EnterpriseUser enterpriseUser)
            {
            }

            public void SaveApplicationConfigurationChanges(Configuration<ApplicationConfigEntry> changeConfiguration)
            {
            }
        }

        /// <summary>
        /// With Smtp.MessageContentType set to application/pdf the test mail's body is a PDF page.
        /// </summary>
        [Fact]
        public void TestMailBodyIsAPdfWhenTheConfigurationAsksForPdf()
        {
            using (var tools = new ServerTools(new ManualResetEvent(false), "MailBuilderTests"))
            {
                var builder = new TestMailBuilder(tools, new PdfMailConfiguration());

                // Trimmed so surrounding whitespace in the title does not matter.
                Assert.Equal("Test email", builder.BuildTitle().Trim());
                using (var body = builder.GetReportBody())
                using (var stream = body.GetStream())
                {
                    var bytes = stream.ToArray();
                    // Every PDF file begins with the "%PDF" signature.
                    Assert.Equal("%PDF", Encoding.ASCII.GetString(bytes, 0, 4));

                    // Parsed from a fresh stream over the copied bytes, independent of the body
                    // stream's position.
                    var document = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Import);
                    // The test mail's body is expected to be a single page.
                    Assert.Equal(1, document.PageCount);
                }
            }
        }
    }
}
