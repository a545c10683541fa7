/*
 * Report dataset for blocked hosts over a start-to-end time range. The constructor tags it as
 * ReportType.BlockedHosts. SetGroupBy picks the row-building class matching the requested
 * grouping: computer name, IP and date use the shared per-type counts, while host type uses its
 * own two-column layout.
 */
using System;
using BranoMex.Entities.Db.System;
using BranoMex.Reporting.Filter;

namespace BranoMex.Reporting.Datasets.BlockedHosts
{
    public sealed class BlockedHostsDataSet : ReportDataSet<BlockedHost, BlockedHostsBasicEntity, BlockedHostsChartEntity>
    {
        public BlockedHostsDataSet(DateTime startTime, DateTime endTime) : base(startTime, endTime)
        {
            DataSetType = ReportType.BlockedHosts;
        }

        /// <summary>
        /// A ReportGroupBy value with no case here leaves ReportOutputEntity unchanged and raises
        /// no exception.
        /// </summary>
        protected override void SetGroupBy(ReportGroupBy value)
        {
            switch (value)
            {
                case ReportGroupBy.ComputerName:
                    ReportOutputEntity = new BlockedHostsByComputerName();
                    break;
                case ReportGroupBy.IP:
                    ReportOutputEntity = new BlockedHostsByIP();
                    break;
                case ReportGroupBy.Date:
                    ReportOutputEntity = new BlockedHostsByDate();
                    break;
                case ReportGroupBy.HostType:
                    ReportOutputEntity = new BlockedHostsByHostType();
                    break;
            }
        }
    }
}
