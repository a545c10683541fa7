/*
 * Builds the subject line and the two alternative bodies of a job report mail from one JobReport.
 * The title names the job and operation, then counts host jobs per JobState. The text body and the
 * PDF body both start with that title and then walk HostJobs in order, writing computer, result
 * and time for each before calling the overridable details hooks. By default those hooks output
 * the log messages recorded for the host job. GetReportBody hands both body builders to
 * MessageBuilder as delegates, so neither body is produced here.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using BranoMex.Common;
using BranoMex.Contracts.Reporting;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.System;
using BranoMex.Log;
using BranoMex.MAPI;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using ReportHelper = BranoMex.Contracts.Reporting.MessageBuilder;

namespace BranoMex.Contracts.Server.Reporting
{
    public class JobReportEMailMessageBuilder
    {
        private readonly JobReport _report;

        public JobReportEMailMessageBuilder(JobReport report)
        {
            // Every later method dereferences _report, so the report is checked here once, at
            // construction.
            Contract.NotNull(new {report});

            _report = report;
        }

        protected virtual void OnBuildTitle(StringBuilder buffer)
        {
            // The trailing space separates the operation name from the state counts that follow.
            buffer.AppendFormat("{0}: {1} ", _report.Job, _report.Operation.OperationName);

            // Starts null so the first state count gets no prefix, because a null format argument
            // prints as empty text. With counts 3 and 1 for two states A and B, the output is
            // "A(3), B(1)".
            string separator = null;
            // Enum.GetValues yields states in ascending value order; a state with no host jobs
            // adds nothing to the title.
            foreach (JobState state in Enum.GetValues(typeof (JobState)))
            {
                // Per-iteration copy captured by the Count lambda below.
                JobState state1 = state;
                // HostJobs is scanned once for each JobState value.
                int count = _report.HostJobs.Count(r => r.State == state1);
                if (count > 0)
                {
                    buffer.AppendFormat("{0}{1}({2})", separator, state, count);
                    if (separator == null)
                    {
                        separator = ", ";
                    }
                }
            }
        }

        /// <summary>
        /// The same title is used as the subject and as the first line of both bodies.
        /// </summary>
        public string BuildTitle()
        {
            var buffer = new StringBuilder();
            OnBuildTitle(buffer);
            return buffer.ToString();
        }

        #region HTML stuff

        /// <summary>
        /// Any result other than Failed or Warning is shown in green.
        /// </summary>
        private static System.Drawing.Color GetResultColor(JobResult result)
        {
            switch (result)
            {
                case JobResult.Failed:
                    return System.Drawing.Color.DarkRed;

                case JobResult.Warning:
                    return System.Drawing.Color.Orange;

                default:
                    return System.Drawing.Color.Green;
            }
        }

        /// <summary>
        /// Info and any other unlisted log type fall back to black.
        /// </summary>
        private static System.Drawing.Color GetLogMessageColor(LogMessage logMessage)
        {
            switch (logMessage.LogType)
            {
                case LogEntryType.Error:
                case LogEntryType.Fatal:
                    return System.Drawing.Color.DarkRed;

                case LogEntryType.Warn:
                    return System.Drawing.Color.Orange;

                case LogEntryType.Debug:
                    return System.Drawing.Color.DarkGray;

                default:
                    return System.Drawing.Color.Black;
            }
        }

        private Stream GetHtmlReportBodyStream()
        {
            // The writer is left open on purpose, because disposing a StreamWriter also closes the
            // MemoryStream returned below.
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.WriteLine(BuildTitle());

            foreach (HostJob hostJob in _report.HostJobs)
            {
                // Time uses default DateTime formatting here, while the PDF body formats it with
                // the invariant culture.
                writer.WriteLine("{0}: {1} [{2}]", _report.Computers[hostJob], hostJob.Result, hostJob.Time);
                BuildDetailsHtml(hostJob, writer);
            }

            // Flush pushes buffered text into the MemoryStream; without it the stream could be
            // empty or cut short.
            writer.Flush();
            // Rewinds so the consumer reads from the first byte.
            stream.Seek(0L, SeekOrigin.Begin);
            return stream;
        }

        /// <summary>
        /// Override point for subclasses; ScanReportEMailMessageBuilder writes its findings before
        /// calling this base version.
        /// </summary>
        protected virtual void BuildDetailsHtml(HostJob hostJob, StreamWriter writer)
        {
            BuildErrorDetailsHtml(hostJob, writer);
        }

        private void BuildErrorDetailsHtml(HostJob hostJob, StreamWriter writer)
        {
            // Host jobs with no entry in LogMessages get no details and no trailing blank line.
            if (_report.LogMessages.ContainsKey(hostJob))
            {
                foreach (LogMessage logMessage in _report.LogMessages[hostJob])
                {
                    writer.WriteLine("{0}: {1} - {2}", logMessage.Time, logMessage.LogType, logMessage.Message);
                    if (!string.IsNullOrEmpty(logMessage.Details))
                    {
                        // Details go on their own line, indented by two spaces under the message.
                        writer.WriteLine("  {0}", logMessage.Details);
                    }
                }

                writer.WriteLine();
            }
        }

        #endregion

        #region PDF stuff

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "Is created here not destroyed")]
        private Stream GetPdfReportBodyStream()
        {
            // A single section holds the centered 12 point bold title, followed by one bold 10
            // point header paragraph per host job with its details paragraphs under it.
            var document = new Document();
            Section section = document.AddSection();

            // Title paragraph
            Paragraph paragraph = section.AddParagraph();
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            FormattedText text = paragraph.AddFormattedText(BuildTitle());
            text.Font = new Font("Verdana", 12) {Bold = true};

            // Add double break between title and body
            text.AddLineBreak();
            text.AddLineBreak();

            foreach (HostJob hostJob in _report.HostJobs)
            {
                paragraph = section.AddParagraph();
                paragraph.Format.Alignment = ParagraphAlignment.Left;
                // The paragraph font sets size and weight; each text run below then sets its own
                // color, and the result is colored by GetResultColor.
                paragraph.Format.Font = new Font("Verdana", 10) {Bold = true};

                paragraph.AddFormattedText(_report.Computers[hostJob].ToString()).Font.Color =
                    System.Drawing.Color.Black.ToMigraDocColor();
                paragraph.AddSpace(1);

                paragraph.AddFormattedText(hostJob.Result.ToString()).Font.Color =
                    GetResultColor(hostJob.Result).ToMigraDocColor();
                paragraph.AddSpace(1);

                FormattedText ft =
                    paragraph.AddFormattedText(hostJob.Time.ToString(CultureInfo.InvariantCulture));
                ft.Font.Color = System.Drawing.Color.Black.ToMigraDocColor();
                ft.AddLineBreak();
                ft.AddLineBreak();

                // Detail paragraphs are appended to the same section right after this host's
                // header.
                BuildDetailsPdf(hostJob, section);
            }

            var renderer = new PdfDocumentRenderer {Document = document};
            // The document has to be rendered before PdfDocument can be saved.
            renderer.RenderDocument();

            // Save the document...
            var stream = new MemoryStream();
            // Passing false keeps the MemoryStream open, so it can be rewound and returned.
            renderer.PdfDocument.Save(stream, false);
            stream.Position = 0L;
            return stream;
        }

        protected virtual void BuildDetailsPdf(HostJob hostJob, Section section)
        {
            BuildErrorDetailsPdf(hostJob, section);
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "Is created here not destroyed")]
        private void BuildErrorDetailsPdf(HostJob hostJob, Section section)
        {
            if (!_report.LogMessages.ContainsKey(hostJob))
            {
                return;
            }

            // All messages share this 8 point italic paragraph until a message with details forces
            // a new one.
            Paragraph paragraph = section.AddParagraph();
            paragraph.Format.Alignment = ParagraphAlignment.Left;
            paragraph.Format.Font = new Font("Verdana", 8)
                                        {
                                            Color = System.Drawing.Color.Black.ToMigraDocColor(),
                                            Italic = true
                                        };

            foreach (LogMessage logMessage in _report.LogMessages[hostJob])
            {
                string text = string.Format("{0}: {1} - {2}",
                                            logMessage.Time,
                                            logMessage.LogType, logMessage.Message);

                FormattedText ft = paragraph.AddFormattedText(text);
                System.Drawing.Color color = GetLogMessageColor(logMessage);
                // Only the message text takes the log type color; the paragraph default stays
                // black.
                ft.Font.Color = color.ToMigraDocColor();

                paragraph.AddLineBreak();

                if (!string.IsNullOrEmpty(logMessage.Details))
                {
                    text = string.Format("{0}", logMessage.Details);

                    // Each detail goes into its own indented paragraph, and later messages for this
                    // host job continue in a new paragraph with the 8 point italic font.
                    paragraph = section.AddParagraph(text);
                    paragraph.Format.Alignment = ParagraphAlignment.Left;
                    paragraph.Format.Font = new Font("Verdana", 6) {Color = color.ToMigraDocColor()};
                    paragraph.Format.LeftIndent = new Unit(10, UnitType.Point);

                    paragraph = section.AddParagraph();
                    paragraph.Format.Alignment = ParagraphAlignment.Left;
                    paragraph.Format.Font = new Font("Verdana", 8)
                                                {
                                                    Color = System.Drawing.Color.Black.ToMigraDocColor(),
                                                    Italic = true
                                                };
                }
            }
        }

        #endregion

        public Body GetReportBody(IServerConfigurationProvider configurationProvider)
        {
            // The PDF builder is wrapped in a lambda and the text builder passed as a method
            // group, so each body is built only if MessageBuilder invokes its delegate.
            return ReportHelper.BuildMessageBody(configurationProvider, GetHtmlReportBodyStream,
                () => GetPdfReportBodyStream());
        }
    }
}
