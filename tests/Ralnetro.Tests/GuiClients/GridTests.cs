using System.Linq;
using BranoMex.Reporting.Filter;
using FenlaVio.Screens.Reports.ReportFilterControlClasses.Model;
using FenlaVio.Screens.Reports.ReportFilterControlClasses.Service;
using FenlaVio.Screens.Reports.ReportFilterControlClasses.ViewModel;
using FenlaVio.Screens.Status;
using Xunit;

namespace Ralnetro.Tests.GuiClients
{
    [Collection("GuiClients")]
    public class GridTests
    {
        private readonly GuiClientsFixture _fixture;

        public GridTests(GuiClientsFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>The Clients tab's grid, reloaded from GetAntimalwarePropertiesAllComputers, has the client's row.</summary>
        [Fact]
        public void GridShowsTheConnectedClient()
        {
            // The screen is a single instance: one that another test's main screen left would hold that test's context.
            StatusGridControl.Instance?.Dispose();
            var screen = StatusGridControl.GetInstance(_fixture.NewController());
            try
            {
                screen.ReloadInfoTable();
                var row = screen.GetComputersList().Single(c => c.Name == _fixture.ComputerName);
                Assert.Equal(GuiClientsFixture.Domain, row.Domain);
                Assert.Equal("Connected", row.ConnectionStatus);
                Assert.Equal("GUI22-KEY", row.License);
                Assert.Equal(typeof(global::ManagedClient.ClientOptions).Assembly.GetName().Version.ToString(), row.Version);
            }
            finally
            {
                screen.Dispose();
            }
        }

        /// <summary>The report filter's first load with nothing stored seeds the factory tiles; each spans the last 30 days, start first.</summary>
        [Fact]
        public void FactoryReportTilesStartBeforeTheyEnd()
        {
            var tiles = new ReportTilesViewModel(new ReportFilterTileManager(_fixture.Context, new NoStoredReportTiles()));
            Assert.NotEmpty(tiles.UserTiles.Tiles);
            Assert.All(tiles.UserTiles.Tiles, tile => Assert.True(tile.Date1 < tile.Date2, tile.Name));
        }

        private sealed class NoStoredReportTiles : IReportTileStorage
        {
            public ReportUserTiles LoadTiles() => null;
            public void SaveTiles(ReportUserTiles userTiles) { }
        }
    }
}
