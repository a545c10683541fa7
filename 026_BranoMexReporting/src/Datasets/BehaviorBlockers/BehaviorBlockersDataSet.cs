/*
 * Sets up the behavior-blocker report data set over a start and end time. The constructor tags the
 * data set as the behavior alerts report type. SetGroupBy turns the chosen grouping into the
 * output entity that shapes the grouped rows.
 */
using System;
using BranoMex.Client;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Reporting.Filter;

namespace BranoMex.Reporting.Datasets.BehaviorBlockers
{
    public sealed class BehaviorBlockersDataSet : ReportDataSet<BehaviorBlocker, BehaviorBlockersBasicEntity, BehaviorBlockersChartEntity>
    {
        public BehaviorBlockersDataSet(DateTime startTime, DateTime endTime) : base(startTime, endTime)
        {
            DataSetType = ReportType.BehaviorAlerts;
        }

        protected override void SetGroupBy(ReportGroupBy value)
        {
            // Only five groupings are mapped here; any other ReportGroupBy value, None included,
            // leaves ReportOutputEntity as it was.
            switch (value)
            {
                case ReportGroupBy.ComputerName:
                    ReportOutputEntity = new BehaviorBlockersByComputerName();
                    break;
                case ReportGroupBy.IP:
                    ReportOutputEntity = new BehaviorBlockersByIP();
                    break;
                case ReportGroupBy.Date:
                    ReportOutputEntity = new BehaviorBlockersByDate();
                    break;
                case ReportGroupBy.BehaviorBlockerType:
                    ReportOutputEntity = new BehaviorBlockersByBehaviorBlockerType();
                    break;
                case ReportGroupBy.Event:
                    ReportOutputEntity = new BehaviorBlockersByEvent();
                    break;
            }
        }
    }
}
