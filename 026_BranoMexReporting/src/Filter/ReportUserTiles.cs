/*
 * Serializable holder for a list of filter tiles, plus nullable default and selected tile ids and
 * the selected report type.
 */
using System;
using System.Collections.Generic;


namespace BranoMex.Reporting.Filter
{
    [Serializable]
    public class ReportUserTiles
    {
        public List<ReportFilterTile> Tiles { get; set; }
        public int? DefaultTileId { get; set; }
        public int? SelectedTileId { get; set; }
        public ReportType SelectedReportType { get; set; }
    }
}
