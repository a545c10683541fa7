/*
 * Builds the mail for a job report in two forms: a plain-text stream and a PDF rendered with
 * MigraDocCore. Both forms start with the title from OnBuildTitle and then list each host job with
 * its computer, result and time, followed by that host's details. Details go through the virtual
 * BuildDetailsHtml and BuildDetailsPdf hooks, so subclasses can add sections before the log
 * messages. Both forms look up the report's Computers and LogMessages by HostJob. GetReportBody
 * hands both stream factories, uncalled, to MessageBuilder together with the server configuration.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Globalization;
using System.IO;
using BranoMex.Contracts.Server.Reporting;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.System;
using BranoMex.Log;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using DocFont = MigraDocCore.DocumentObjectModel.Font;
using Color = System.Drawing.Color;

namespace BranoMex.Contracts.Server.Mails.Builders
{
	public class JobReportMailBuilder : MailBuilder
	{
		private readonly IServerConfigurationProvider _applicationConfiguration;
		private readonly JobReport                    _report;

		public JobReportMailBuilder(ServerTools tools, JobReport report, IServerConfigurationProvider applicationConfiguration)
			: base(tools)
		{
			// Only the report is checked; the configuration may be null here.
			Common.Contract.NotNull(new { report });
			_report = report;
			_applicationConfiguration = applicationConfiguration;
		}

		protected override void OnBuildTitle(System.Text.StringBuilder buffer)
		{
			// The state counts follow every JobState value in declaration order, and states with
			// no host jobs are skipped. For example, two hosts in one state and one in another
			// give "Job: Op A(2), B(1)".
			buffer.AppendFormat("{0}: {1} ", _report.Job, _report.Operation.OperationName);
			string delimiter = null;
			foreach (JobState state in Enum.GetValues(typeof(JobState)))
			{
				JobState localState = state;
				int count = _report.HostJobs.Count(r => r.State == localState);
				if (count > 0)
				{
					buffer.AppendFormat("{0}{1}({2})", delimiter, state, count);
					// The delimiter stays null until the first state is written, so the first
					// count gets no leading comma.
					if (delimiter == null)
						delimiter = ", ";
				}
			}
		}

		/// <summary>
		/// Failed is dark red, Warning is orange, and any other result is green.
		/// </summary>
		private static Color GetResultColor(JobResult result)
		{
			switch (result)
			{
				case JobResult.Failed:
					return Color.DarkRed;
				case JobResult.Warning:
					return Color.Orange;
				default:
					return Color.Green;
			}
		}

		/// <summary>
		/// Error and Fatal share dark red, Warn is orange and Debug is gray. Info and any other
		/// type fall back to black.
		/// </summary>
		private static Color GetLogMessageColor(LogMessage logMessage)
		{
			switch (logMessage.LogType)
			{
				case LogEntryType.Error:
				case LogEntryType.Fatal:
					return Color.DarkRed;
				case LogEntryType.Warn:
					return Color.Orange;
				case LogEntryType.Debug:
					return Color.DarkGray;
				default:
					return Color.Black;
			}
		}

		/// <summary>
		/// The writer is flushed but not disposed, because disposing it would close the
		/// MemoryStream being returned. The seek rewinds the stream so the caller reads from the
		/// start.
		/// </summary>
		protected override Stream GetReportBodyStream()
		{
			var stream = new MemoryStream();
			var writer = new StreamWriter(stream);
			writer.WriteLine(BuildTitle());

			foreach (HostJob hostJob in _report.HostJobs)
			{
				writer.WriteLine("{0}: {1} [{2}]", _report.Computers[hostJob], hostJob.Result, hostJob.Time);
				BuildDetailsHtml(hostJob, writer);
			}

			writer.Flush();
			stream.Seek(0, SeekOrigin.Begin);
			return stream;
		}

		/// <summary>
		/// The base hook writes only log messages; overrides call it after their own sections.
		/// </summary>
		protected virtual void BuildDetailsHtml(HostJob hostJob, StreamWriter writer)
		{
			BuildErrorDetailsHtml(hostJob, writer);
		}

		private void BuildErrorDetailsHtml(HostJob hostJob, StreamWriter writer)
		{
			// A host without a LogMessages entry gets no lines and no blank separator.
			if (!_report.LogMessages.ContainsKey(hostJob))
				return;

			foreach (LogMessage logMessage in _report.LogMessages[hostJob])
			{
				writer.WriteLine("{0}: {1} - {2}", logMessage.Time, logMessage.LogType, logMessage.Message);
				if (!string.IsNullOrEmpty(logMessage.Details))
					writer.WriteLine("  {0}", logMessage.Details);
			}
			writer.WriteLine();
		}

		/// <summary>
		/// The PDF title is centered in bold 12pt Verdana. Each host line is bold 10pt, with the
		/// computer and time in black and the result colored by GetResultColor.
		/// </summary>
		private Stream GetPdfReportBodyStream()
		{
			var document = new Document();

			Section section = document.AddSection();
			Paragraph title = section.AddParagraph();
			title.Format.Alignment = ParagraphAlignment.Center;
			FormattedText text = title.AddFormattedText(BuildTitle());
			text.Font = new DocFont("Verdana", 12) {Bold = true};
			text.AddLineBreak();
			text.AddLineBreak();
			
			foreach (HostJob hostJob in _report.HostJobs)
			{
				Paragraph hostParagraph = section.AddParagraph();
				hostParagraph.Format.Alignment = ParagraphAlignment.Left;
				hostParagraph.Format.Font = new DocFont("Verdana", 10)
				                        	{
				                        		Bold = true,
				                        	};
				hostParagraph.AddFormattedText(_report.Computers[hostJob].ToString()).Font.Color = Color.Black.ToMigraDocColor();
				hostParagraph.AddSpace(1);
				hostParagraph.AddFormattedText(hostJob.Result.ToString()).Font.Color = GetResultColor(hostJob.Result).ToMigraDocColor();
				hostParagraph.AddSpace(1);
				// The time here uses the invariant culture, while the text form uses the default
				// formatting of WriteLine.
				FormattedText time = hostParagraph.AddFormattedText(hostJob.Time.ToString(CultureInfo.InvariantCulture));
                time.Font.Color = Color.Black.ToMigraDocColor();
				time.AddLineBreak();
				time.AddLineBreak();

				BuildDetailsPdf(hostJob, section);
				
			}

			PdfDocumentRenderer renderer = new PdfDocumentRenderer {Document = document};
			renderer.RenderDocument();
			MemoryStream stream = new MemoryStream();
			// The false argument keeps the MemoryStream open after saving; the position is then
			// reset so the stream is read from the start.
			renderer.PdfDocument.Save(stream, false);
			stream.Position = 0;

			return stream;
		}

		protected virtual void BuildDetailsPdf(HostJob hostJob, Section section)
		{
			if (!_report.LogMessages.ContainsKey(hostJob))
				return;

			// Log messages build up as colored runs in one 8pt italic paragraph, separated by line
			// breaks, until a message with details forces a new paragraph.
			var paragraph = section.AddParagraph();
			paragraph.Format.Alignment = ParagraphAlignment.Left;
			paragraph.Format.Font = new DocFont("Verdana", 8)
			                        	{
			                        		Color = Color.Black.ToMigraDocColor(),
											Italic = true,
			                        	};

			foreach (LogMessage logMessage in _report.LogMessages[hostJob])
			{
				string buff = string.Format("{0}: {1} - {2}", logMessage.Time, logMessage.LogType, logMessage.Message);
				FormattedText formattedText = paragraph.AddFormattedText(buff);
				Color color = GetLogMessageColor(logMessage);
				formattedText.Font.Color = color.ToMigraDocColor();
				paragraph.AddLineBreak();

				if (!string.IsNullOrEmpty(logMessage.Details))
				{
					// Each detail goes into its own indented paragraph, and later messages continue
					// in a new paragraph with the 8-point italic font.
					paragraph = section.AddParagraph(string.Format("{0}", logMessage.Details));
					paragraph.Format.Alignment = ParagraphAlignment.Left;
					paragraph.Format.Font = new DocFont("Verdana", 6)
					                        	{
					                        		Color = color.ToMigraDocColor(),
					                        	};
					// The details use 6pt text in the same color as their message.
					paragraph.Format.LeftIndent = new Unit(10, UnitType.Point);

					paragraph = section.AddParagraph();
					paragraph.Format.Alignment = ParagraphAlignment.Left;
					paragraph.Format.Font = new DocFont("Verdana", 8)
					                        	{
					                        		Color = Color.Black.ToMigraDocColor(),
					                        		Italic = true,
					                        	};
				}			
			}
		}

		/// <summary>
		/// Passes method groups, so neither body is built until MessageBuilder invokes one.
		/// </summary>
		public override Body GetReportBody()
		{
			return MessageBuilder.BuildMessageBody(_applicationConfiguration,
												   GetReportBodyStream,
			                                       GetPdfReportBodyStream);
		}
	}
}
