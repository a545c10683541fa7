/*
 * Holds one behavior-blocker record for reporting. Each ReportDataSet attribute gives a grid
 * column its order index, an optional title and a width.
 */
using BranoMex.Interop;

namespace BranoMex.Reporting.Datasets.BehaviorBlockers
{
    public class BehaviorBlockersBasicEntity : ReportBasicEntity, IBehaviorBlocker
    {
        public BehaviorBlockerType BehaviorBlockerType { get; set; }

        [ReportDataSet(5, "Behavior blocker type", 200)]
        public string BehaviorBlockerTypeString { get; set; }

        [ReportDataSet(6, "File location", 300)]
        public string FileLocation { get; set; }

        [ReportDataSet(7, 120)]
        public string Event { get; set; }
    }
}
