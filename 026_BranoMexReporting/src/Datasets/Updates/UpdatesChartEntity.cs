namespace BranoMex.Reporting.Datasets.Updates
{
    /// <summary>
    /// Chart row type for updates; adds nothing to the base chart entity.
    /// </summary>
    public class UpdatesChartEntity : ChartBasicEntity
    {
    }
}
