/*
 * Builds a rich-text daily or weekly summary of jobs for an alert notification. The subject names
 * the period, the product and the local host. The body opens with a topic line for the period. It
 * then fetches the jobs from the callback at build time, orders them by Time and writes each one
 * as a numbered block. Each block shows the job, its operation and a count for each job state
 * found among its host jobs.
 */
namespace BranoMex.Contracts.Server.Mails.Builders
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;

    using BranoMex.Common;
    using BranoMex.Contracts.Localization;
    using BranoMex.Contracts.Server.Reporting;
    using BranoMex.Contracts.Server.Services;
    using BranoMex.Entities.Db.System;
    using BranoMex.Entities.NotificationReportSettings;
    using BranoMex.Localization;

    using Localization=BranoMex.Entities.Localization.Reporting;

    public sealed class MultipleJobsMailBuilder : MailBuilder
    {
        public MultipleJobsMailBuilder(
            ActionAlertNotification notification,
            Func<List<Job>> getJobs,
            DateTime startTime,
            DateTime endTime,
            IServerEnvironment environment)
            : base(environment.Tools)
        {
            // The three references are checked together through an anonymous object; the two dates
            // are value types.
            Contract.NotNull(new { getJobs, notification, environment });
            _getJobs = getJobs;
            _notification = notification;
            _environment = environment;
            _start = startTime;
            _end = endTime;
            AddMediaType("text/richtext");
        }

        protected override void OnBuildDetails(StreamWriter writer)
        {
            // Any trigger other than Dayly, not only Weekly, gets the weekly topic with both the
            // start and the end date.
            if (_notification.Trigger == NotificationAlertTrigger.Dayly)
            {
                writer.WriteLine(
                    _environment.Tools.GetString(
                        Localizer.DailyActionEmailTopic,
                        Tools.SkinProvider.CompanyShortName,
                        Tools.SkinProvider.LORDEMEXName,
                        Dns.GetHostName(),
                        _start.ToShortDateString()));
            }
            else
            {
                writer.WriteLine(
                    _environment.Tools.GetString(
                        Localizer.WeeklyActionEmailTopic,
                        Tools.SkinProvider.CompanyShortName,
                        Tools.SkinProvider.LORDEMEXName,
                        Dns.GetHostName(),
                        _start.ToShortDateString(),
                        _end.ToShortDateString()));
            }

            // WriteLine of "\r\n" emits that text plus the writer's own line ending, which leaves
            // blank space under the topic.
            writer.WriteLine("\r\n");
            // _getJobs runs once per body build. OrderBy is deferred, so Any and the later loop
            // each enumerate and sort the list again.
            var sortedList = _getJobs().OrderBy(r => r.Time);
            // With no jobs, the body holds only the topic and the no-action message.
            if (!sortedList.Any())
            {
                writer.WriteLine(_environment.Tools.GetString(Localizer.NoActionFound));
                return;
            }

            BuildJobsDetails(writer, sortedList);
        }

        /// <summary>
        /// States with a zero count are skipped and the rest follow enum order. If the first state
        /// present counts 2 and the next counts 1, the lines are "A(2)" and ", B(1)".
        /// </summary>
        static void BuildJobItem(StreamWriter writer, JobReport jobReport)
        {
            writer.WriteLine($"{jobReport.Job}: {jobReport.Operation.OperationName} ");
            var separator = string.Empty;
            foreach (JobState state in Enum.GetValues(typeof(JobState)))
            {
                int count = jobReport.HostJobs.Count(r => r.State == state);
                if (count > 0)
                {
                    writer.WriteLine($"{separator}{state}({count})");
                    // Every state after the first gets a ", " prefix, though WriteLine still puts
                    // each state on its own line.
                    separator = ", ";
                }
            }
        }

        void BuildJobsDetails(StreamWriter writer, IEnumerable<Job> items)
        {
            // Numbering starts at #1 and follows the sorted Time order.
            int counter = 1;
            foreach (var job in items)
            {
                writer.WriteLine("#" + counter + ":");
                // A JobReport is built for each job and supplies the operation and host jobs
                // shown.
                var jobReport = new JobReport(job, _environment);
                BuildJobItem(writer, jobReport);
                writer.WriteLine("\r\n");
                counter++;
            }
        }

        protected override void OnBuildTitle(StringBuilder buffer)
        {
            // Daily is the default, so every trigger except Weekly is titled as daily.
            LocalString reportType = Localization.ReportDaily;
            switch (_notification.Trigger)
            {
                case NotificationAlertTrigger.Dayly:
                    reportType = Localization.ReportDaily;
                    break;
                case NotificationAlertTrigger.Weekly:
                    reportType = Localization.ReportWeekly;
                    break;
            }

            var template = _environment.Tools.GetString(
                Localizer.PeriodActionEmailTitle,
                _environment.Tools.GetString(reportType),
                _environment.Tools.SkinProvider.LORDEMEXName,
                Dns.GetHostName());
            buffer.AppendFormat(template);
        }

        private readonly Func<List<Job>> _getJobs;
        private readonly ActionAlertNotification _notification;
        private readonly DateTime _start;
        private readonly DateTime _end;
        private readonly IServerEnvironment _environment;
    }
}
