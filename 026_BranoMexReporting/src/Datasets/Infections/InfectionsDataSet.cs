using System;
using BranoMex.Entities.Db.System;
using BranoMex.Reporting.Filter;

namespace BranoMex.Reporting.Datasets.Infections
{
    /// <summary>
    /// Infections report of every module; the grouping chooses the output row type.
    /// </summary>
    public sealed class InfectionsDataSet : ReportDataSet<Infection, InfectionsBasicEntity, InfectionsChartEntity>
    {
        public InfectionsDataSet(DateTime startTime, DateTime endTime) : base(startTime, endTime)
        {
            // The report type is fixed for this class; the grouping changes only the output
            // entity.
            DataSetType = ReportType.Infections;
        }

        protected override void SetGroupBy(ReportGroupBy value)
        {
            // A grouping not listed keeps whatever output entity was set before.
            switch (value)
            {
                case ReportGroupBy.ComputerName:
                    // Each listed grouping gets a new entity instance, so no output entity is
                    // shared between data sets.
                    ReportOutputEntity = new InfectionsByComputerName();
                    break;
                case ReportGroupBy.IP:
                    ReportOutputEntity = new InfectionsByIP();
                    break;
                case ReportGroupBy.Date:
                    ReportOutputEntity = new InfectionsByDate();
                    break;
                case ReportGroupBy.MalwareName:
                    ReportOutputEntity = new InfectionsByName();
                    break;
                case ReportGroupBy.Event:
                    ReportOutputEntity = new InfectionsByEvent();
                    break;
                // Only this data set handles the MalwareName, Event and RiskLevel groupings; the
                // issues data set has none of them.
                case ReportGroupBy.RiskLevel:
                    ReportOutputEntity = new InfectionsByRiskLevel();
                    break;
            }
        }
    }
}
