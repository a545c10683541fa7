/*
 * Builds a test mail whose body follows the configured SMTP message content type. The body is
 * either two plain lines with the localized header and text, or a one-page PDF with the same two
 * strings drawn in Verdana. GetReportBody passes both stream factories to
 * MessageBuilder.BuildMessageBody, and Body calls only the one chosen there.
 */
namespace BranoMex.Contracts.Server.Mails.Builders
{
    using System.IO;
    using System.Text;

    using PdfSharpCore.Drawing;
    using PdfSharpCore.Pdf;
    using PdfSharpCore.Pdf.IO;

    using TestMailStrings = BranoMex.Contracts.Server.Localization.TestMailBuilder;

    public class TestMailBuilder : MailBuilder
    {
        private readonly IServerConfigurationProvider _applicationConfiguration;

        public TestMailBuilder(ServerTools tools, IServerConfigurationProvider applicationConfiguration)
            : base(tools)
        {
            _applicationConfiguration = applicationConfiguration;
        }

        protected override void OnBuildTitle(StringBuilder buffer)
        {
            // AppendLine leaves a line break at the end of the subject returned by BuildTitle.
            buffer.AppendLine(Tools.GetString(TestMailStrings.TestMailSubject));
        }

        protected override Stream GetReportBodyStream()
        {
            var resultStream = new MemoryStream();
            var writer = new StreamWriter(resultStream);
            writer.WriteLine(Tools.GetString(TestMailStrings.TestMailHeader));
            writer.WriteLine(Tools.GetString(TestMailStrings.TestMailText));
            // Flushing and rewinding let Body copy the text from the start; the writer is not
            // disposed because that would close resultStream.
            writer.Flush();
            resultStream.Seek(0, SeekOrigin.Begin);
            return resultStream;
        }

        /// <summary>
        /// The PDF variant draws on the first page of the configured template when there is one,
        /// and on a blank page otherwise.
        /// </summary>
        Stream GetPdfReportBodyStream()
        {
            var document = new PdfDocument();
            var page = MessageBuilder.AddPdfReportPage(_applicationConfiguration.GetApplicationConfiguration(), document);
            var gfx = XGraphics.FromPdfPage(page);
            // Near alignment on both axes anchors each string at the top-left of its point.
            var format = new XStringFormat
                             {
                                 Alignment = XStringAlignment.Near,
                                 LineAlignment = XLineAlignment.Near,
                             };
            var fontHeader = new XFont(
                "Verdana",
                12,
                XFontStyle.Bold);
            var fontMessage = new XFont(
                "Verdana",
                10,
                XFontStyle.Regular);
            // Coordinates are in points from the page's top-left. The header sits at (50, 40) and
            // the text 20 points lower at (50, 60).
            gfx.DrawString(
                Tools.GetString(TestMailStrings.TestMailHeader),
                fontHeader,
                XBrushes.Black,
                new XPoint(50, 40),
                format);
            gfx.DrawString(
                Tools.GetString(TestMailStrings.TestMailText),
                fontMessage,
                XBrushes.Black,
                new XPoint(50, 60),
                format);
            // The document is saved into a rewound MemoryStream, which Body then copies.
            return MessageBuilder.GetPdfDocumentStream(document);
        }

        public override Body GetReportBody()
        {
            return MessageBuilder.BuildMessageBody(
                _applicationConfiguration,
                GetReportBodyStream,
                GetPdfReportBodyStream);
        }
    }
}
