/*
 * Extends the job report mail for scan jobs. For each computer, the text form adds infections,
 * blocked hosts and behavior blockers ahead of the log messages. The PDF form adds only
 * infections, colored by risk, before calling the base log-message section. It keeps its own typed
 * reference to the ScanJobReport passed to the base, and gets a localizer from the DevExpress
 * default service container.
 */
using System.IO;
using BranoMex.Contracts.Localization;
using BranoMex.Contracts.Server.Mails.StreamWriters;
using BranoMex.Contracts.Server.Reporting;
using BranoMex.Entities.Db.System;
using System.Drawing;
using DevExpress.Mvvm;
using MigraDocCore.DocumentObjectModel;
using Color = System.Drawing.Color;
using Font = MigraDocCore.DocumentObjectModel.Font;

namespace BranoMex.Contracts.Server.Mails.Builders
{
	public sealed class ScanReportMailBuilder : JobReportMailBuilder
    {
		private readonly ScanJobReport _report;
		private readonly IReportLocalizer _reportHelper;

		public ScanReportMailBuilder(ServerTools tools, IServerConfigurationProvider applicationConfiguration, ScanJobReport report)
			: base(tools, report, applicationConfiguration)
        {
			_report = report;
            // The localizer is fetched once, at construction, and is used only by the text form.
            _reportHelper = ServiceContainer.Default.GetService<IReportLocalizer>();
        }

		protected override void BuildDetailsHtml(HostJob hostJob, StreamWriter writer)
        {
            this.BuildInfectionDetailsHtml(hostJob, writer);
            base.BuildDetailsHtml(hostJob, writer);
        }

		private void BuildInfectionDetailsHtml(HostJob hostJob, StreamWriter writer)
		{
			// The three collections are looked up by the host's computer, and their Count is read
			// without a null check.
			var computer = this._report.Computers[hostJob];
			var infections = this._report.Infections[computer];
            var blockedHosts = this._report.BlockedHosts[computer];
            var behaviorBlockers = this._report.BehaviorBlockers[computer];
           
            // A computer with nothing in all three collections gets no section, and the base log
            // messages still follow.
            if (infections.Count == 0 && blockedHosts.Count == 0 && behaviorBlockers.Count == 0)
                return;

            if (infections.Count > 0)
            {
                writer.WriteLine("Infections:");
                foreach (var infection in infections)
                {
                    writer.WriteLine("{0}: {1} - {2}", infection.Name, this._reportHelper.GetLocalizedInfectionType(infection.Type), infection.Data);
                }
                writer.WriteLine();
            }

		    if (blockedHosts.Count > 0)
		    {
                writer.WriteLine("Blocked hosts:");
                foreach (var blockedHost in blockedHosts)
                {
                    // Dots in host names are written as "[dot]", so "example.com" becomes
                    // "example[dot]com".
                    writer.WriteLine("{0}: {1} - {2} - [{3}].", blockedHost.Name.Replace(".", "[dot]"), this._reportHelper.GetLocalizedBlockedHostType(blockedHost.Type), blockedHost.Event, blockedHost.Data);
                }
                writer.WriteLine();
            }

            if (behaviorBlockers.Count > 0)
            {
                writer.WriteLine("Behavior Blockers:");
                foreach (var behaviorBlocker in behaviorBlockers)
                {
                    writer.WriteLine("Type: {0}, Event: {1}. [{2}]", behaviorBlocker.BehaviorBlockerType, behaviorBlocker.MalwareEvent, behaviorBlocker.Data);
                }
                writer.WriteLine();
            }
		}

		protected override void BuildDetailsPdf(HostJob hostJob, Section section)
		{
			var computer = this._report.Computers[hostJob];
			var infections = this._report.Infections[computer];

			// The base call comes after this check, so a host without infections also gets no
			// log-message section in the PDF.
			if (infections.Count == 0)
				return;

			var paragraph = section.AddParagraph();
			paragraph.Format.Alignment = ParagraphAlignment.Left;
			paragraph.Format.Font = new Font("Verdana", 8)
									{
										Color = Color.Black.ToMigraDocColor(),
										Italic = true,
									};
			
			foreach (Infection infection in infections)
			{
				// The PDF writes the raw InfectionType, unlike the text form, which localizes the
				// type.
				var formattedText = paragraph.AddFormattedText(string.Format("{0}: {1} - {2}", infection.Name, infection.InfectionType, infection.Data));
				formattedText.Font.Color = ScanReportMailBuilder.GetInfectionColor(infection).ToMigraDocColor();
				paragraph.AddLineBreak();
			}

			base.BuildDetailsPdf(hostJob, section);
		}

		/// <summary>
		/// Risk 1 is orange-red, risk 2 is red, and any other value, including 0, is orange.
		/// </summary>
		private static Color GetInfectionColor(Infection infection)
		{
			switch (infection.Risk)
			{
				case 1:
					return Color.OrangeRed;
				case 2:
					return Color.Red;
				default:
					return Color.Orange;
			}
		}
    }
}
