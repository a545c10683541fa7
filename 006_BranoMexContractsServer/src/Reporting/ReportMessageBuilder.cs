/*
 * Builds the subject, body text and PDF-backed body of a scheduled management report email from a
 * report notification and the server environment's string tools. The subject combines the
 * localized trigger period, the localized report name and the local machine's DNS host name; the
 * body text wraps the localized management-report label. The PDF stream is not produced here but
 * by the delegate passed in, which GetReportBody hands on through a method group.
 */
using BranoMex.Entities;
using BranoMex.Entities.NotificationReportSettings;
using BranoMex.MAPI;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace BranoMex.Contracts.Server.Reporting
{
	public sealed class ReportMessageBuilder
	{
		private readonly Func<Stream> _getPDFDetails;

		private readonly AbstractReportNotification _notification;

		private readonly Services.IServerEnvironment _environment;

		public ReportMessageBuilder(AbstractReportNotification notification, Func<Stream> getPDFDetails, Services.IServerEnvironment environment)
		{
			// Only getPDFDetails and environment are passed to the null check; notification is not
			// among them.
			Common.Contract.NotNull(new { getPDFDetails, environment });
			_environment = environment;
			_getPDFDetails = getPDFDetails;
			_notification = notification;
		}

		private void OnBuildTitle(StringBuilder buffer)
		{
			// Preset to the daily string, so a trigger outside the five cases still produces a
			// daily-style subject.
			BranoMex.Localization.LocalString triggerString = BranoMex.Entities.Localization.Reporting.ReportDaily;
			switch (_notification.Trigger)
			{
			case NotificationReportTrigger.Daily:
				triggerString = BranoMex.Entities.Localization.Reporting.ReportDaily;
				break;
			case NotificationReportTrigger.Weekly:
				triggerString = BranoMex.Entities.Localization.Reporting.ReportWeekly;
				break;
			case NotificationReportTrigger.Monthly:
				triggerString = BranoMex.Entities.Localization.Reporting.ReportMonthly;
				break;
			case NotificationReportTrigger.Quarter:
				triggerString = BranoMex.Entities.Localization.Reporting.ReportQuater;
				break;
			case NotificationReportTrigger.Year:
				triggerString = BranoMex.Entities.Localization.Reporting.ReportYear;
				break;
			}
			string arg = _environment.Tools.GetString(triggerString);
			string arg2 = _environment.Tools.GetString(_notification.GetReportName());
			string text = _environment.Tools.GetString(BranoMex.Entities.Localization.Reporting.AdminManageReportSuject, arg, arg2, Dns.GetHostName());
			buffer.AppendFormat(text);
		}

		public string BuildTitle()
		{
			StringBuilder stringBuilder = new StringBuilder();
			OnBuildTitle(stringBuilder);
			return stringBuilder.ToString();
		}

		public string BuildMessageText()
		{
			string arg = _environment.Tools.GetString(BranoMex.Entities.Localization.Reporting.ManagementReport);
			return _environment.Tools.GetString(BranoMex.Entities.Localization.Reporting.AdminManageReportBody, arg);
		}

		private Stream GetPdfReportBodyStream()
		{
			// The cast requires the delegate to return a MemoryStream; any other stream type
			// throws InvalidCastException here.
			return (MemoryStream)_getPDFDetails();
		}

		public Body GetReportBody()
		{
			// Passes GetPdfReportBodyStream as a delegate, so the PDF delegate runs only when
			// BuildMessageBody calls it.
			return BranoMex.Contracts.Reporting.MessageBuilder.BuildMessageBody(GetPdfReportBodyStream);
		}
	}
}
