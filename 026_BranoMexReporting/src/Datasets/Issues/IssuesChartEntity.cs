namespace BranoMex.Reporting.Datasets.Issues
{
    /// <summary>
    /// Chart row type for issues; adds nothing to the base chart entity.
    /// </summary>
    public class IssuesChartEntity : ChartBasicEntity
    {
    }
}
