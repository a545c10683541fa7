using System;

namespace BranoMex.Reporting.Common.Filter
{
  /// <summary>
  /// Keeps the user's saved tiles and the active filter, and raises FilterParameterChanged when it
  /// changes.
  /// </summary>
  public interface IReportFilterTileManager
  {
    /// <summary>
    /// Gets the tiles.
    /// </summary>
    /// <returns></returns>
    ReportUserTiles GetTiles();
    /// <summary>
    /// Saves this instance.
    /// </summary>
    void Save();
    /// <summary>
    /// Adds the new tile.
    /// </summary>
    /// <param name="filterTile">The filter tile.</param>
    void AddNewTile(ReportFilterTile filterTile);
    /// <summary>
    /// Removes the tile.
    /// </summary>
    /// <param name="deletableTile">The deletable tile.</param>
    void RemoveTile(ReportFilterTile deletableTile);
    /// <summary>
    /// Raises the filter parameter changed.
    /// </summary>
    void RaiseFilterParameterChanged();

    /// <summary>
    /// Gets the active group by value.
    /// </summary>
    /// <returns></returns>
    ReportGroupBy GetActiveGroupByValue();
    /// <summary>
    /// Gets the report type value.
    /// </summary>
    /// <returns></returns>
    ReportType GetReportTypeValue();
    /// <summary>
    /// Gets the report chart type value.
    /// </summary>
    /// <returns></returns>
    ReportChartType GetReportChartTypeValue();
    /// <summary>
    /// Gets the report period value.
    /// </summary>
    /// <returns></returns>
    ReportPeriod GetReportPeriodValue();
    /// <summary>
    /// Gets the active group.
    /// </summary>
    /// <returns></returns>
    ReportFilterTile GetActiveGroup();
    /// <summary>
    /// Gets the report start time.
    /// </summary>
    /// <returns></returns>
    DateTime GetReportStartTime();
    /// <summary>
    /// Gets the report end time.
    /// </summary>
    /// <returns></returns>
    DateTime GetReportEndTime();
    /// <summary>
    /// Determines whether the chart type's interval is longer than the selected period.
    /// </summary>
    /// <returns>
    ///   <c>true</c> if the chart type does not fit the period; otherwise, <c>false</c>.
    /// </returns>
    bool IsChartTypeLongerThanPeriod();

    /// <summary>
    /// Occurs when filter parameter changed.
    /// </summary>
    event EventHandler FilterParameterChanged;
    /// <summary>
    /// Stops the raise events.
    /// </summary>
    void StopRaiseEvents();
    /// <summary>
    /// Starts the raise events.
    /// </summary>
    void StartRaiseEvents();
  }
}
