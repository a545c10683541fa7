/*
 * Builds a management report mail. Its body is the stream returned by a supplied callback, which
 * replaces the base class's text body. The subject combines the localized period, the localized
 * report name from the notification, the product name and the local host name. BuildMessageText
 * supplies a short localized message that names the management report.
 */
namespace BranoMex.Contracts.Server.Mails.Builders
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;

    using BranoMex.Common;
    using BranoMex.Contracts.Server.Services;
    using BranoMex.Entities.NotificationReportSettings;

    using Localization=BranoMex.Entities.Localization.Reporting;

    public sealed class ReportMailBuilder : MailBuilder
    {
        public ReportMailBuilder(
            AbstractReportNotification notification,
            Func<Stream> getPDFDetails,
            IServerEnvironment environment)
            : base(environment.Tools)
        {
            // OnBuildTitle reads the notification's Trigger and report name, so notification must
            // be non-null by the time the title is built. Only the other two references are
            // checked here.
            Contract.NotNull(new { getPDFDetails, environment });
            this._environment = environment;
            _getPDFDetails = getPDFDetails;
            _notification = notification;
        }

        protected override void OnBuildTitle(StringBuilder buffer)
        {
            // Daily is the default, so a trigger outside the five listed cases is titled as daily.
            var reportType = Localization.ReportDaily;
            switch (this._notification.Trigger)
            {
                case NotificationReportTrigger.Daily:
                    reportType = Localization.ReportDaily;
                    break;
                case NotificationReportTrigger.Weekly:
                    reportType = Localization.ReportWeekly;
                    break;
                case NotificationReportTrigger.Monthly:
                    reportType = Localization.ReportMonthly;
                    break;
                case NotificationReportTrigger.Quarter:
                    reportType = Localization.ReportQuater;
                    break;
                case NotificationReportTrigger.Year:
                    reportType = Localization.ReportYear;
                    break;
            }

            // The period and report name are localized first, then placed into the subject
            // template together with the product and host names.
            var template = _environment.Tools.GetString(
                Localization.AdminManageReportSuject,
                _environment.Tools.GetString(reportType),
                _environment.Tools.GetString(this._notification.GetReportName()),
                _environment.Tools.SkinProvider.LORDEMEXName,
                Dns.GetHostName());
            buffer.AppendFormat(template);
        }

        public override string BuildMessageText()
        {
            var reportname = this._environment.Tools.GetString(Localization.ManagementReport);
            return this._environment.Tools.GetString(Localization.AdminManageReportBody, reportname);
        }

        protected override Stream GetReportBodyStream()
        {
            // The cast throws InvalidCastException unless the callback returns a MemoryStream.
            // Body then copies the stream and disposes it.
            return (MemoryStream)_getPDFDetails();
        }

        private readonly Func<Stream> _getPDFDetails;
        private readonly AbstractReportNotification _notification;
        private readonly IServerEnvironment _environment;
    }
}
