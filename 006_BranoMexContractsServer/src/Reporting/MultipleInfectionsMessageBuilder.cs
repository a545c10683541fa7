/*
 * Builds a periodic digest mail covering infections, blocked hosts and behavior blocker events
 * from one daily or weekly notification. The caller supplies two delegates: one returns the mixed
 * list of finding objects, and one resolves a computer ID to a ReportComputer. OnBuildDetails
 * writes a heading with the local host name and the period dates. It then wraps each finding in an
 * InfectionItem keyed by its action time, sorts the items ascending and writes them as numbered
 * entries using the base class writers. OnBuildTitle picks a daily or weekly label for the
 * subject.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using BranoMex.Common;
using BranoMex.Contracts.Server.Localization;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings;

namespace BranoMex.Contracts.Server.Reporting
{
    public class MultipleInfectionsMessageBuilder : AbstractInfectionMessageBuilder
    {
        /// <summary>
        /// Function which returns infections to display
        /// </summary>
        private readonly Func<List<object>> _getInfections;

        /// <summary>
        /// Function which returns computer of computerId
        /// </summary>
        private readonly Func<long, ReportComputer> _getComputer;

        private readonly InfectionAlertNotification _notification;

        private readonly DateTime _start;

        private readonly DateTime _end;

        public MultipleInfectionsMessageBuilder(IApplicationTools tools, InfectionAlertNotification notification,
            Func<List<object>> getInfections, Func<long, ReportComputer> getComputers, DateTime startTime,
            DateTime endTime)
            : base(tools)
        {
            // Only the delegates and the notification are checked here; tools go to the base
            // constructor.
            Contract.NotNull(new {getInfections, getComputers, notification});

            _getInfections = getInfections;
            _getComputer = getComputers;
            _notification = notification;

            _start = startTime;
            _end = endTime;
        }

        protected override void OnBuildDetails(StreamWriter writer)
        {
            // Only the Dayly trigger gets the single-date topic; every other trigger gets the
            // weekly topic with both start and end dates.
            if (_notification.Trigger == NotificationAlertTrigger.Dayly)
            {
                // Dns.GetHostName returns the name of the machine running this code, not of the
                // computers that were reported.
                writer.WriteLine(Tools.GetString(Localization.Reporting.DailyInfectionEmailTopic, Dns.GetHostName(),
                    _start.ToShortDateString()));
            }
            else
            {
                writer.WriteLine(Tools.GetString(Localization.Reporting.WeeklyInfectionEmailTopic, Dns.GetHostName(),
                    _start.ToShortDateString(), _end.ToShortDateString()));
            }

            // _getInfections is called once, when the query is built, but Select and OrderBy are
            // deferred, so the list is projected and sorted again for Any and then for the writing
            // loop. Each run creates fresh InfectionItems.
            IEnumerable<InfectionItem> items = _getInfections()
                .Select(r =>
                    {
                        // Objects of any other type keep DateTime.Now as their sort time, so they
                        // sort after dated findings.
                        var ri = new InfectionItem {InfectionObject = r, FoundTime = DateTime.Now};

                        if (r is Infection)
                        {
                            // A missing ActionTime becomes DateTime.MinValue, which puts that
                            // finding first in the ascending order.
                            ri.FoundTime = ((Infection) (r)).ActionTime ?? DateTime.MinValue;
                        }
                        else if (r is BlockedHost)
                        {
                            ri.FoundTime = ((BlockedHost) (r)).ActionTime ?? DateTime.MinValue;
                        }
                        else if (r is BehaviorBlocker)
                        {
                            ri.FoundTime = ((BehaviorBlocker) (r)).ActionTime ?? DateTime.MinValue;
                        }

                        return ri;
                    }
                ).OrderBy(r => r.FoundTime);

            // An empty list writes the localized "no infection" line instead of entries.
            if (items.Any())
            {
                BuildInfectionDetails(writer, items);
            }
            else
            {
                writer.WriteLine(Tools.GetString(Localization.Reporting.NoInfectionFound));
            }
        }

        private void BuildInfectionDetails(StreamWriter writer, IEnumerable<InfectionItem> items)
        {
            // Entries are numbered from 1, as "#1:", "#2:" and so on.
            int index = 1;
            foreach (InfectionItem infection in items)
            {
                writer.WriteLine("#" + index + ":");

                // The type checks are separate ifs; an object that matches none of them still gets
                // a number and the trailing blank lines.
                if (infection.InfectionObject is Infection)
                {
                    Infection i = infection.InfectionObject as Infection;
                    ReportComputer computer = _getComputer(i.ComputerId);

                    WriteInfection(writer, i, computer.ToString());
                }

                if (infection.InfectionObject is BlockedHost)
                {
                    BlockedHost i = infection.InfectionObject as BlockedHost;
                    ReportComputer computer = _getComputer(i.ComputerId);

                    WriteBlockedHost(writer, i, computer.ToString());
                }

                if (infection.InfectionObject is BehaviorBlocker)
                {
                    BehaviorBlocker i = infection.InfectionObject as BehaviorBlocker;
                    ReportComputer computer = _getComputer(i.ComputerId);

                    WriteBehaviorBlocker(writer, i, computer.ToString());
                }

                // Emits two line breaks: the literal CRLF and the terminator WriteLine adds.
                writer.WriteLine("\r\n");
                index++;
            }
        }

        protected override void OnBuildTitle(StringBuilder buffer)
        {
            // Starts as the daily label, so any trigger other than Weekly keeps daily wording in
            // the subject.
            BranoMex.Localization.LocalString trigger = Entities.Localization.Reporting.ReportDaily;
            switch (_notification.Trigger)
            {
                case NotificationAlertTrigger.Dayly:
                    trigger = Entities.Localization.Reporting.ReportDaily;
                    break;

                case NotificationAlertTrigger.Weekly:
                    trigger = Entities.Localization.Reporting.ReportWeekly;
                    break;
            }

            string title = string.Format(Tools.GetString(Localization.Reporting.PeriodInfectionEmailTitle,
                Tools.GetString(trigger), Dns.GetHostName()));

            buffer.AppendFormat(title);
        }
    }

    #region Detail infection object

    /// <summary>
    /// Pairs a digest object (or, for the mail builders, its writer) with the time it is sorted by.
    /// </summary>
    internal class InfectionItem
    {
        public object InfectionObject { get; set; }
        public Mails.StreamWriters.BaseWriter BaseWriter { get; set; }
        public DateTime FoundTime { get; set; }
    }

    #endregion
}
