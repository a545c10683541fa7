using System;
using BranoMex.Entities.Db.System;
using BranoMex.Reporting.Filter;

namespace BranoMex.Reporting.Datasets.Quarantine
{
    /// <summary>
    /// Quarantine report: detections that were deleted or quarantined; the grouping chooses the
    /// output row type.
    /// </summary>
    public sealed class QuarantineDataSet : ReportDataSet<Infection, QuarantineBasicEntity, QuarantineChartEntity>
    {
        public QuarantineDataSet(DateTime startTime, DateTime endTime) : base(startTime, endTime)
        {
            DataSetType = ReportType.Quarantine;
        }

        protected override void SetGroupBy(ReportGroupBy value)
        {
            // A grouping not listed keeps whatever output entity was set before.
            switch (value)
            {
                case ReportGroupBy.ComputerName:
                    ReportOutputEntity = new QuarantinesByComputerName();
                    break;
                case ReportGroupBy.IP:
                    ReportOutputEntity = new QuarantinesByIP();
                    break;
                case ReportGroupBy.Date:
                    ReportOutputEntity = new QuarantinesByDate();
                    break;
                case ReportGroupBy.MalwareName:
                    ReportOutputEntity = new QuarantinesByName();
                    break;
                case ReportGroupBy.RiskLevel:
                    ReportOutputEntity = new QuarantinesByRiskLevel();
                    break;
            }
        }
    }
}
