using System.Linq;
using BranoMex.Entities.Db.System;
using FenlaVio.Screens.ClientSettings;
using Xunit;
using static Ralnetro.Tests.Gui.GuiDriver;

namespace Ralnetro.Tests.GuiPolicies
{
    /// <summary>
    /// The Policies tab's computer side (ComputerGroupsScreen with its tree, property grid and
    /// computers list) against a server started in the test.
    /// </summary>
    [Collection("GuiPolicies")]
    public class ComputerGroupsScreenTests
    {
        private const string Setting = "FileGuard.FileGuardActive";
        private readonly GuiPoliciesFixture _fixture;

        public ComputerGroupsScreenTests(GuiPoliciesFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Selects the group in the tree (through its parent, so the settings are read again) and
        /// returns what the property grid shows: the group's own settings and the filled ones.
        /// </summary>
        private static ISettingsDataEntryAdapter Select(ComputerGroupsScreen screen, long groupId)
        {
            screen.ChangeComputerGroup(0L);
            screen.ChangeComputerGroup(groupId);
            return Field<ISettingsDataEntryAdapter>(screen, "_selectedComputerGroupItem");
        }

        /// <summary>The Clone button with the group selected: a new group under it.</summary>
        private ComputerGroup CloneUnder(ComputerGroupsScreen screen, long groupId)
        {
            var before = _fixture.Proxy.Executor.Execute(s => s.GetComputerGroups(null)).Select(g => g.ComputerGroupId).ToList();
            screen.ChangeComputerGroup(groupId);
            Call(screen, "bClone_Click", null, System.EventArgs.Empty);
            return _fixture.Proxy.Executor.Execute(s => s.GetComputerGroups(null)).Single(g => !before.Contains(g.ComputerGroupId));
        }

        /// <summary>
        /// A parent group's setting, saved from the grid, is what its new child group shows as
        /// inherited; the child's own value is saved, then reset to the inherited one. A value saved
        /// for the child is pushed at once (the loading indicator's Finished handler) to a managed
        /// computer of the child group that is connected.
        /// </summary>
        [Fact]
        public void GroupSettingIsSavedAndInheritedByTheChildGroup()
        {
            var screen = new ComputerGroupsScreen(_fixture.NewController());
            screen.Activate();
            var parent = CloneUnder(screen, 1L);
            var host = "GP-SET-" + System.Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
            global::ManagedClient.EamClient client = null;
            try
            {
                screen.ChangeComputerGroup(parent.ComputerGroupId);
                Call(screen, "SetNewSettings", Setting, false);

                var child = CloneUnder(screen, parent.ComputerGroupId);
                var item = Select(screen, child.ComputerGroupId);
                Assert.True(item.InheritedSettings(Setting));
                Assert.Equal(false, item.ParentDataEntryUI.FileGuard.FileGuardActive);

                Call(screen, "SetNewSettings", Setting, true);
                item = Select(screen, child.ComputerGroupId);
                Assert.False(item.InheritedSettings(Setting));
                Assert.Equal(true, item.ParentDataEntryUI.FileGuard.FileGuardActive);

                Call(screen, "ResetSettings", Setting);
                item = Select(screen, child.ComputerGroupId);
                Assert.True(item.InheritedSettings(Setting));
                Assert.Equal(false, item.ParentDataEntryUI.FileGuard.FileGuardActive);

                client = _fixture.LogOn(host, "gpsettings", child);
                Call(screen, "SetNewSettings", Setting, true);
                Call(screen, "SendImmediateSettings", null, System.EventArgs.Empty);
                Assert.True(WaitFor(() => client.Settings?.FileGuard.FileGuardActive == true, 30), "the connected client was not sent the group's new settings");
            }
            finally
            {
                client?.Dispose();
                _fixture.Proxy.Executor.Execute(s => s.DeleteUsers(s.GetUsers(null).Where(u => u.HostName == host).ToList()));
                _fixture.Proxy.Executor.Execute(s => s.DeleteComputers(s.GetComputers(null).Where(c => c.HostName == host).ToList()));
                _fixture.Proxy.Executor.Execute(s => s.DeleteComputerGroupTree(parent));
                screen.Dispose();
            }
        }

        /// <summary>
        /// A computer shown in one group's computers list is dragged onto another group of the
        /// tree (the tree's drop handler calls MoveMembersToSelected with the selected rows): the
        /// server has it in the new group, marked for new settings.
        /// </summary>
        [Fact]
        public void ComputerIsMovedBetweenGroups()
        {
            var screen = new ComputerGroupsScreen(_fixture.NewController());
            screen.Activate();
            var from = CloneUnder(screen, 1L);
            var to = CloneUnder(screen, 1L);
            var name = "GP-MOVE-" + System.Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            try
            {
                _fixture.Proxy.Executor.Execute(s => s.AddNewComputer(name, false, from));
                Select(screen, from.ComputerGroupId);
                var list = Field<ComputersListScreen>(screen, "_computersListScreen");
                list.DataGridView.SelectRow(0);
                var manager = Field<object>(list, "_listScreen").GetType().GetProperty("Manager").GetValue(Field<object>(list, "_listScreen"));
                var selected = ((System.Collections.IEnumerable)Call(manager, "GetSelectedItems")).Cast<object>().ToList();
                Assert.Equal(name, Assert.IsType<Computer>(Assert.Single(selected)).HostName);

                Call(screen, "MoveMembersToSelected", selected, to.ComputerGroupId);

                Assert.Empty(_fixture.Proxy.Executor.Execute(s => s.GetComputers(from)));
                var moved = Assert.Single(_fixture.Proxy.Executor.Execute(s => s.GetComputers(to)));
                Assert.Equal(name, moved.HostName);
                Assert.Equal(to.ComputerGroupId, moved.ComputerGroupId);
            }
            finally
            {
                _fixture.Proxy.Executor.Execute(s => s.DeleteComputers(s.GetComputers(null).Where(c => c.HostName == name).ToList()));
                _fixture.Proxy.Executor.Execute(s => s.DeleteComputerGroupTree(from));
                _fixture.Proxy.Executor.Execute(s => s.DeleteComputerGroupTree(to));
                screen.Dispose();
            }
        }
    }
}
