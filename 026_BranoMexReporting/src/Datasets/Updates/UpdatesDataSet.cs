using System;
using BranoMex.Entities.Db.System;
using BranoMex.Reporting.Filter;

namespace BranoMex.Reporting.Datasets.Updates
{
    /// <summary>
    /// Updates report; the grouping chooses the output row type.
    /// </summary>
    public sealed class UpdatesDataSet : ReportDataSet<EamUpdateInfo, UpdatesBasicEntity, UpdatesChartEntity>
    {
        public UpdatesDataSet(DateTime startTime, DateTime endTime) : base(startTime, endTime)
        {
            DataSetType = ReportType.Updates;
        }

        protected override void SetGroupBy(ReportGroupBy value)
        {
            // A grouping not listed keeps whatever output entity was set before.
            switch (value)
            {
                case ReportGroupBy.ComputerName:
                    ReportOutputEntity = new UpdatesByComputerName();
                    break;
                case ReportGroupBy.IP:
                    ReportOutputEntity = new UpdatesByIP();
                    break;
                case ReportGroupBy.Date:
                    ReportOutputEntity = new UpdatesByDate();
                    break;
                case ReportGroupBy.Success:
                    ReportOutputEntity = new UpdatesBySuccess();
                    break;
            }
        }
    }
}
