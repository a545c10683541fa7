using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Contracts.Quarantine;
using BranoMex.Localization;
using FenlaVio.Context;
using FenlaVio.Screens.Quarantine.Service;
using FenlaVio.Screens.Quarantine.ViewModel;
using Xunit;

namespace Ralnetro.Tests.GuiClients
{
    [Collection("GuiClients")]
    public class QuarantineTests
    {
        private readonly GuiClientsFixture _fixture;

        public QuarantineTests(GuiClientsFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>The quarantine dialog lists the client's files; a restored one leaves the client's quarantine.</summary>
        [Fact]
        public void RestoredFileLeavesTheQuarantine()
        {
            // Wraps the real dialog service but answers yes to every question and collects errors
            // instead of showing them.
            var dialogs = new AcceptingDialogs(new QuarantineDialogService(_fixture.Context));
            var viewModel = new QuarantineViewModel((FenlaVio.Context.IQuarantineService)_fixture.ServerProxy, dialogs, _fixture.Computer);
            // Looks the item up again on every call, since the list changes as jobs run.
            Func<QuarantineItemViewModel> item = () => viewModel.QuarantineItems.FirstOrDefault(i => i.Model.Quarantine == "q-gui22-1");
            // Waits until the file is listed and no job is running; the collected errors become
            // the failure message.
            Assert.True(Gui.GuiDriver.WaitFor(() => item() != null && !viewModel.IsJobInProgress, 30), string.Join("; ", dialogs.Errors));
            Assert.Equal("C:\\one.exe", item().Source);

            // RestoreItems acts on the selected items, so the item is selected first.
            viewModel.Select(new List<QuarantineItemViewModel> { item() });
            viewModel.RestoreItems();

            Assert.True(Gui.GuiDriver.WaitFor(() => item() == null && !viewModel.IsJobInProgress, 30), string.Join("; ", dialogs.Errors));
            // The client's own quarantine must have lost the file, while the other file is still
            // listed.
            Assert.DoesNotContain(_fixture.Client.Quarantine, q => q.QuarantineFile == "q-gui22-1");
            Assert.Contains(viewModel.QuarantineItems, i => i.Model.Quarantine == "q-gui22-2");
        }

        /// <summary>The screen's dialogs with the user saying yes (restore with the given options).</summary>
        private sealed class AcceptingDialogs : IQuarantineDialogService
        {
            private readonly QuarantineDialogService _dialogs;

            public AcceptingDialogs(QuarantineDialogService dialogs)
            {
                _dialogs = dialogs;
            }

            public List<string> Errors { get; } = new List<string>();

            public string GetString(LocalString message, params object[] args) => _dialogs.GetString(message, args);
            public void Invoke(Action<object> action, object args = null) => _dialogs.Invoke(action, args);
            /// <summary>
            /// Collecting errors keeps a modal error box from blocking the test and lets the
            /// assertions report them.
            /// </summary>
            public void ShowError(string message) => Errors.Add(message);
            public bool AskUserAction(LocalString message, LocalString caption, params object[] args) => true;
            public void ExecuteWithShowingWaitDialog(Action action) => _dialogs.ExecuteWithShowingWaitDialog(action);
            /// <summary>
            /// Restore options are accepted as the caller filled them in.
            /// </summary>
            public bool AskRestoreOptions(List<QuarantineFile> quarantineFiles, List<QuarantineRestoreFile> filesToRestore) => true;
            public bool AskFalseDetectionDetails(QuarantineFalseDetectedFile quarantineFalseDetectedFile) => true;
        }
    }
}
