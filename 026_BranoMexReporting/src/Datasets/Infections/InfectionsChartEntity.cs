namespace BranoMex.Reporting.Datasets.Infections
{
    /// <summary>
    /// Chart row type for infections; adds nothing to the base chart entity.
    /// </summary>
    public class InfectionsChartEntity : ChartBasicEntity
    {
    }
}
