/*
 * Chart entity for blocked-host reports, adding nothing to ChartBasicEntity.
 */
namespace BranoMex.Reporting.Datasets.BlockedHosts
{
    public class BlockedHostsChartEntity : ChartBasicEntity
    {
        
    }
}
