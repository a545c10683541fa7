using System;
using System.Collections.Generic;
using BranoMex.Contracts.Server;
using BranoMex.Entities.Db.System;
using FenlaVio.QuickCommands;
using Xunit;
using Texts = FenlaVio.Localization.QuickCommandService;

namespace Ralnetro.Tests.GuiClients
{
    [Collection("GuiClients")]
    public class QuickCommandTests
    {
        private readonly GuiClientsFixture _fixture;

        public QuickCommandTests(GuiClientsFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// The grid menu's Update, as QuickCommandService runs it (QuickCommandHelper.Process): the command
        /// reaches the client, and the code it answers (1, already updating) comes back as its message.
        /// </summary>
        [Fact]
        public void UpdateBringsBackTheClientsAnswer()
        {
            var context = _fixture.Context;
            // Maps the client's answer codes to message and result: 1 gives a warning, 2 the
            // default result.
            var adapter = QuickCommandResultAdapter.CreateAdapter(new Dictionary<int, Tuple<string, QuickCommandResult>>
            {
                { 1, QuickCommandHelper.CreateTuple(Texts.StartUpdateAlreadyIsUpdatingError, context.EAMName, QuickCommandResult.Warning) },
                { 2, QuickCommandHelper.CreateTuple(Texts.StartUpdateNetworkError, context.EAMName) }
            });
            Func<Computer, long> update = c => context.Proxy.Executor.Execute(s => s.StartUpdate(c));
            // The fixture's client answers the next command with 1. It is reset in finally, so
            // other tests in the collection get 0.
            _fixture.Options.QuickCommandResult = 1;
            try
            {
                update.Process(adapter, _fixture.Computer);
            }
            finally
            {
                _fixture.Options.QuickCommandResult = 0;
            }

            // Results are keyed by ComputerId. Item1 is the message and Item2 the result.
            var result = adapter.GetComputersResults()[_fixture.Computer.ComputerId];
            Assert.Equal(QuickCommandResult.Warning, result.Item2);
            // The expected text is formatted with EAMName, just as the adapter entry for code 1.
            Assert.Equal(context.Tools.GetString(Texts.StartUpdateAlreadyIsUpdatingError, context.EAMName), result.Item1);
        }
    }
}
