namespace BranoMex.Reporting.Datasets.Quarantine
{
    /// <summary>
    /// Chart row type for quarantine; adds nothing to the base chart entity.
    /// </summary>
    public class QuarantineChartEntity : ChartBasicEntity
    {
    }
}
