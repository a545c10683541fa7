/*
 * Report dataset for clients over a start-to-end time range, tagged as ReportType.Clients by the
 * constructor. It reads ReportEntity records, outputs ClientsBasicEntity rows and uses plain
 * ChartBasicEntity for charts. SetGroupBy maps each of ten ReportGroupBy values to the matching
 * Clients grouping class, and that class then shapes the output rows.
 */
using System;
using BranoMex.Entities.Db.System;
using BranoMex.Reporting.Filter;

namespace BranoMex.Reporting.Datasets.Clients
{
    /// <summary>
    /// Unlike BlockedHostsDataSet, this class is not sealed and has no dedicated chart entity type.
    /// </summary>
    public class ClientsDataSet : ReportDataSet<ReportEntity, ClientsBasicEntity, ChartBasicEntity>
    {
        public ClientsDataSet(DateTime startTime, DateTime endTime) : base(startTime, endTime)
        {
            DataSetType = ReportType.Clients;
        }

        /// <summary>
        /// Each call replaces ReportOutputEntity with a new grouping object. A ReportGroupBy value
        /// not listed, such as HostType or Date, matches no case and leaves the previous
        /// ReportOutputEntity in place.
        /// </summary>
        protected override void SetGroupBy(ReportGroupBy value)
        {
            switch (value)
            {
                case ReportGroupBy.ComputerName:
                    ReportOutputEntity = new ClientsByComputerName();
                    break;
                case ReportGroupBy.Domain:
                    ReportOutputEntity = new ClientsByDomain();
                    break;
                case ReportGroupBy.OperationSystem:
                    ReportOutputEntity = new ClientsByOperationSystem();
                    break;
                case ReportGroupBy.ConnectionStatus:
                    ReportOutputEntity = new ClientsByConnectionStatus();
                    break;
                case ReportGroupBy.Version:
                    ReportOutputEntity = new ClientsByVersion();
                    break;
                case ReportGroupBy.License:
                    ReportOutputEntity = new ClientsByLicense();
                    break;
                case ReportGroupBy.Protection:
                    ReportOutputEntity = new ClientsByProtection();
                    break;
                case ReportGroupBy.MemberOfGroup:
                    ReportOutputEntity = new ClientsByMemberOfGroup();
                    break;
                case ReportGroupBy.LastUserGroup:
                    ReportOutputEntity = new ClientsByLastUserGroup();
                    break;
                case ReportGroupBy.Issues:
                    ReportOutputEntity = new ClientsByIssues();
                    break;
            }
        }
    }
}
