using BranoMex.Reporting.Filter;

namespace FenlaVio.Screens.Reports.ReportFilterControlClasses.Service
{
    /// <summary>
    /// Where the user's report filter tiles are kept.
    /// </summary>
    public interface IReportTileStorage
    {
        ReportUserTiles LoadTiles();
        void SaveTiles(ReportUserTiles userTiles);
    }
}
