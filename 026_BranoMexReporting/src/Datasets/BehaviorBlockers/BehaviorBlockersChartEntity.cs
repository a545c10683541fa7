/*
 * Chart entity for behavior-blocker reports, adding nothing to ChartBasicEntity.
 */
using BranoMex.Interop;

namespace BranoMex.Reporting.Datasets.BehaviorBlockers
{
    public class BehaviorBlockersChartEntity : ChartBasicEntity
    {
    }
}
