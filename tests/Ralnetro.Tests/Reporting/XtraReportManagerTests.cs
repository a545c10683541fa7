/*
 * Renders the admin and management notification reports to PDF from the fixed ReportTestData
 * records and checks the text pulled back out of the PDF. GenerateReport registers the localizer
 * and builds the designer for the given notification. XtraReportManager then gets the period, the
 * blocked hosts, the infections (passed twice), the behavior blockers and the computers (passed
 * twice). PdfText turns the stream into one searchable string for the assertions.
 */
using System.IO;
using System.Linq;
using BranoMex.Entities.NotificationReportSettings;
using BranoMex.Reporting.Designer;
using BranoMex.Reporting.Print;
using UglyToad.PdfPig;
using Xunit;

namespace Ralnetro.Tests.Reporting
{
    public class XtraReportManagerTests
    {
        public static string PdfText(Stream pdf)
        {
            // Rewinds first, so the whole document is read whatever position the writer left the
            // stream at.
            pdf.Position = 0;
            using (var document = PdfDocument.Open(pdf))
            {
                // Words on a page are joined with single spaces and pages with newlines. A phrase
                // such as "4 files blocked" matches only when its words sit on one page in that
                // order.
                return string.Join("\n", document.GetPages().Select(p => string.Join(" ", p.GetWords().Select(w => w.Text))));
            }
        }

        /// <summary>
        /// Writes the report of the given records to a PDF; the notification reports are the admin
        /// and the management report.
        /// </summary>
        public static Stream GenerateReport(AbstractNotification notification, string title)
        {
            ReportTestData.RegisterLocalizer();
            var designer = XtraReportFactory.CreateReportDesigner(notification);
            var infections = ReportTestData.AsEntities(ReportTestData.Infections());
            return new XtraReportManager(designer, title).GeneratePdfStream(ReportTestData.Start, ReportTestData.End,
                ReportTestData.AsEntities(ReportTestData.BlockedHosts()), infections, infections,
                ReportTestData.AsEntities(ReportTestData.BehaviorBlockers()),
                ReportTestData.Computers(), ReportTestData.Computers());
        }

        [Fact]
        public void AdminReportPdfHoldsTheComputersAndTheirInfections()
        {
            using (var pdf = GenerateReport(new AdminReportNotification(), "Admin report"))
            {
                var text = PdfText(pdf);
                Assert.Contains("Admin report", text);
                Assert.Contains("ALPHA-PC", text);
                Assert.Contains("GAMMA-PC", text);
                // The file guard counts the four infections: ALPHA-PC's two high-risk ones, BETA-PC's
                // two low-risk ones.
                Assert.Contains("4 files blocked", text);
                // A table row as PdfText flattens it: the host name and then its counts, each
                // separated by one space.
                Assert.Contains("ALPHA-PC 2 0 0 2", text);
                Assert.Contains("BETA-PC 0 0 2 2", text);
            }
        }

        /// <summary>
        /// The management report has the summary and the four charts, no tables.
        /// </summary>
        [Fact]
        public void ManagementReportPdfHoldsTheCounts()
        {
            using (var pdf = GenerateReport(new ManagementReportNotification(), "Management report"))
            {
                var text = PdfText(pdf);
                Assert.Contains("Management report", text);
                Assert.Contains("4 hosts blocked", text);
                Assert.Contains("4 files blocked", text);
                Assert.Contains("12 suspicious objects blocked", text);
            }
        }
    }
}
