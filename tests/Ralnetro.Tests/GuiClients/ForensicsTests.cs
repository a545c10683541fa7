using System.Linq;
using FenlaVio.Context;
using FenlaVio.Screens.ForensicsLogFolder;
using Xunit;

namespace Ralnetro.Tests.GuiClients
{
    [Collection("GuiClients")]
    public class ForensicsTests
    {
        private readonly GuiClientsFixture _fixture;

        public ForensicsTests(GuiClientsFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>The grid menu's forensics log: the entry the client sent, listed by ForensicsLogViewModel.</summary>
        [Fact]
        public void ForensicsLogListsTheClientsEntry()
        {
            // The fixture's proxy also serves the forensics log, and the view is opened for the
            // fixture's one computer.
            var viewModel = new ForensicsLogViewModel(_fixture.Context, (IForensicsLogService)_fixture.ServerProxy, _fixture.Computer);

            // Waits until the entry the fixture's client sent appears, matched by its Details
            // text.
            Assert.True(Gui.GuiDriver.WaitFor(() => viewModel.ForensicsLogItems.Any(i => i.Details == GuiClientsFixture.ForensicsMessage), 30));
            // Opened for a single computer, the log must not show the computer field.
            Assert.False(viewModel.ComputerVisible);
        }
    }
}
