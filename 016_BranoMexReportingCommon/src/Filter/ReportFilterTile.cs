using System;

namespace BranoMex.Reporting.Common.Filter
{
  /// <summary>
  /// Serializable so saved filter tiles can be stored and restored; renaming or retyping a property
  /// can break reading tiles already saved.
  /// </summary>
  [Serializable]
  public class ReportFilterTile
  {
    #region Parameters

    /// <summary>
    /// Gets or sets the id.
    /// </summary>
    /// <value>
    /// The id.
    /// </value>
    public int Id { get; set; }
    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    /// <value>
    /// The name.
    /// </value>
    public string Name { get; set; }
    /// <summary>
    /// Gets or sets a value indicating whether this instance is factory.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is factory; otherwise, <c>false</c>.
    /// </value>
    public bool IsFactory { get; set; }
    /// <summary>
    /// Gets or sets the group by filter.
    /// </summary>
    /// <value>
    /// The group by filter.
    /// </value>
    public ReportGroupBy GroupByFilter { get; set; }
    /// <summary>
    /// Gets or sets the type of the report type filter.
    /// </summary>
    /// <value>
    /// The type of the report type filter.
    /// </value>
    public ReportType ReportTypeFilter { get; set; }
    /// <summary>
    /// Gets or sets the report period filter.
    /// </summary>
    /// <value>
    /// The report period filter.
    /// </value>
    public ReportPeriod ReportPeriodFilter { get; set; }
    /// <summary>
    /// Gets or sets the type of the report chart type filter.
    /// </summary>
    /// <value>
    /// The type of the report chart type filter.
    /// </value>
    public ReportChartType ReportChartTypeFilter { get; set; }
    /// <summary>
    /// Gets or sets the date1.
    /// </summary>
    /// <value>
    /// The date1.
    /// </value>
    public DateTime Date1 { get; set; }
    /// <summary>
    /// Gets or sets the date2.
    /// </summary>
    /// <value>
    /// The date2.
    /// </value>
    public DateTime Date2 { get; set; }

    #endregion
  }
}
