/*
 * Extends the job report mail with the scan findings of each computer. The builder keeps the
 * report typed as ScanJobReport to reach its Infections, BlockedHosts and BehaviorBlockers maps,
 * which are keyed by computer. Both detail hooks write these findings first and then call the base
 * hook for the log messages. The text body lists all three kinds of findings, while the PDF body
 * lists only infections, each colored by risk level.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using BranoMex.Contracts.Localization;
using BranoMex.Entities.Db.System;
using MigraDocCore.DocumentObjectModel;

namespace BranoMex.Contracts.Server.Reporting
{
    public sealed class ScanReportEMailMessageBuilder : JobReportEMailMessageBuilder
    {
        private readonly IApplicationTools _tools;
        private readonly ScanJobReport _report;
        private readonly ReportLocalizer _reportHelper;

        /// <summary>
        /// The same report object reaches the base class, which uses it as a JobReport, and
        /// _report, which uses it as a ScanJobReport.
        /// </summary>
        public ScanReportEMailMessageBuilder(IApplicationTools tools, ScanJobReport report) : base(report)
        {
            _tools = tools;
            _report = report;
            // One localizer is created per builder and used for infection and blocked host type
            // names in the text body.
            _reportHelper = new ReportLocalizer(_tools);
        }

        protected override void BuildDetailsHtml(HostJob hostJob, StreamWriter writer)
        {
            // Findings come before the base log messages for the same host job.
            BuildInfectionDetailsHtml(hostJob, writer);

            base.BuildDetailsHtml(hostJob, writer);
        }

        private void BuildInfectionDetailsHtml(HostJob hostJob, StreamWriter writer)
        {
            // Each map is read by indexer, so each computer of a host job is expected to have an
            // entry in all three maps.
            Computer computer = _report.Computers[hostJob];
            var infections = _report.Infections[computer];
            var blockedHosts = _report.BlockedHosts[computer];
            var behaviorBlockers = _report.BehaviorBlockers[computer];

            // A computer without findings adds nothing, not even a heading.
            if (infections.Count == 0 && blockedHosts.Count == 0 && behaviorBlockers.Count == 0)
            {
                return;
            }

            if (infections.Count > 0)
            {
                writer.WriteLine("Infections:");
                foreach (Infection infection in infections)
                {
                    writer.WriteLine("{0}: {1} - {2}", infection.Name,
                                     _reportHelper.GetLocalizedInfectionType(infection.Type), infection.Data);
                }
                writer.WriteLine();
            }

            if (blockedHosts.Count > 0)
            {
                writer.WriteLine("Blocked hosts:");
                foreach (BlockedHost blockedHost in blockedHosts)
                {
                    // Dots in host names are replaced, so "example.com" is written as
                    // "example[dot]com".
                    writer.WriteLine("{0}: {1} - {2} - [{3}].",
                                     blockedHost.Name.Replace(".", "[dot]"),
                                     _reportHelper.GetLocalizedBlockedHostType(blockedHost.Type), blockedHost.Event,
                                     blockedHost.Data);
                }
                writer.WriteLine();
            }

            if (behaviorBlockers.Count > 0)
            {
                writer.WriteLine("Behavior Blockers:");
                foreach (BehaviorBlocker behaviorBlocker in behaviorBlockers)
                {
                    // Type and Event are written with their enum names and are not localized,
                    // unlike the entries above.
                    writer.WriteLine("Type: {0}, Event: {1}. [{2}]", behaviorBlocker.Type, behaviorBlocker.Event,
                                     behaviorBlocker.Data);
                }
                writer.WriteLine();
            }
        }

        protected override void BuildDetailsPdf(HostJob hostJob, Section section)
        {
            BuildInfectionDetailsPdf(hostJob, section);

            base.BuildDetailsPdf(hostJob, section);
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "Is created here not destroyed")]
        private void BuildInfectionDetailsPdf(HostJob hostJob, Section section)
        {
            Computer computer = _report.Computers[hostJob];
            var infections = _report.Infections[computer];
            // Only infections appear in the PDF; blocked hosts and behavior blockers are written
            // to the text body alone.
            if (infections.Count == 0)
            {
                return;
            }

            Paragraph paragraph = section.AddParagraph();
            paragraph.Format.Alignment = ParagraphAlignment.Left;
            paragraph.Format.Font = new Font("Verdana", 8)
                                        {
                                            Color = System.Drawing.Color.Black.ToMigraDocColor(),
                                            Italic = true
                                        };

            foreach (Infection infection in infections)
            {
                // Type is the raw enum name here, while the text body uses the localized type
                // name.
                string text = string.Format("{0}: {1} - {2}", infection.Name, infection.Type, infection.Data);

                paragraph.AddFormattedText(text).Font.Color = GetInfectionColor(infection).ToMigraDocColor();
                paragraph.AddLineBreak();
            }
        }

        /// <summary>
        /// Low maps to OrangeRed and High to Red; any other risk level falls back to Orange.
        /// </summary>
        private static System.Drawing.Color GetInfectionColor(Infection infection)
        {
            switch (infection.RiskLevel)
            {
                case Interop.Risk.Low:
                    return System.Drawing.Color.OrangeRed;

                case Interop.Risk.High:
                    return System.Drawing.Color.Red;

                default:
                    return System.Drawing.Color.Orange;
            }
        }
    }
}
