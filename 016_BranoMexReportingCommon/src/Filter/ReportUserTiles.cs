using System;
using System.Collections.Generic;

namespace BranoMex.Reporting.Common.Filter
{
  /// <summary>
  /// Per-user saved tile set; the default and selected ids refer to tile Ids in Tiles and are null
  /// when none is chosen.
  /// </summary>
  [Serializable]
  public class ReportUserTiles
  {
    #region Properties

    /// <summary>
    /// Gets or sets the filter tiles.
    /// </summary>
    /// <value>
    /// The filter tiles.
    /// </value>
    public List<ReportFilterTile> Tiles { get; set; }
    /// <summary>
    /// Gets or sets the default tile.
    /// </summary>
    /// <value>
    /// The default tile.
    /// </value>
    public int? DefaultTileId { get; set; }
    /// <summary>
    /// Gets or sets the selected tile.
    /// </summary>
    /// <value>
    /// The selected tile.
    /// </value>
    public int? SelectedTileId { get; set; }
    /// <summary>
    /// Gets or sets the type of the selected report.
    /// </summary>
    /// <value>
    /// The type of the selected report.
    /// </value>
    public ReportType SelectedReportType { get; set; }

    #endregion
  }
}
