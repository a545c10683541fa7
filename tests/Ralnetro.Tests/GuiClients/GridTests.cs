using System.Linq;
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
    }
}
