/*
 * Maps a report type to a new dataset instance for the given time range, passing startTime and
 * endTime through unchanged. MalwareAlerts builds the malware dataset and BehaviorAlerts the
 * behavior blocker dataset. Any ReportType value not listed, including an undefined numeric value,
 * throws ArgumentOutOfRangeException.
 */
using System;
using BranoMex.Reporting.Datasets.BehaviorBlockers;
using BranoMex.Reporting.Datasets.BlockedHosts;
using BranoMex.Reporting.Datasets.Clients;
using BranoMex.Reporting.Datasets.Infections;
using BranoMex.Reporting.Datasets.Issues;
using BranoMex.Reporting.Datasets.Malware;
using BranoMex.Reporting.Datasets.Quarantine;
using BranoMex.Reporting.Datasets.Updates;
using BranoMex.Reporting.Filter;

namespace BranoMex.Reporting.Factories
{
    public static class ReportTypeFactory
    {
        /// <summary>
        /// Each call constructs a new dataset, and the range is forwarded without any check that
        /// startTime comes before endTime.
        /// </summary>
        public static IReportDataSet CreateReportData(ReportType reportType, DateTime startTime, DateTime endTime)
        {
            switch (reportType)
            {
                case ReportType.Clients:
                    return new ClientsDataSet(startTime, endTime);
                case ReportType.Infections:
                    return new InfectionsDataSet(startTime, endTime);
                case ReportType.MalwareAlerts:
                    return new MalwareDataSet(startTime, endTime);
                case ReportType.Quarantine:
                    return new QuarantineDataSet(startTime, endTime);
                case ReportType.Updates:
                    return new UpdatesDataSet(startTime, endTime);
                case ReportType.BlockedHosts:
                    return new BlockedHostsDataSet(startTime, endTime);
                case ReportType.BehaviorAlerts:
                    return new BehaviorBlockersDataSet(startTime, endTime);
                case ReportType.Issues:
                    return new IssuesDataSet(startTime, endTime);
                default:
                    // An unrecognised report type ends here with an exception, so a null dataset
                    // is never returned.
                    throw new ArgumentOutOfRangeException();
            }

        }
    }
}
