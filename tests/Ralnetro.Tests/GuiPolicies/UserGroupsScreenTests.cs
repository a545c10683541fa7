using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Entities.Db.System;
using FenlaVio.Dialogs;
using FenlaVio.Screens.ClientSettings;
using ManagedClient;
using Xunit;
using static Ralnetro.Tests.Gui.GuiDriver;

namespace Ralnetro.Tests.GuiPolicies
{
    /// <summary>
    /// The Policies tab's user side (UserGroupsScreen, UsersListScreen, the permission grid): the
    /// users are those who log on at the managed computers, and a group's Level is what the server
    /// gives the anti-malware client for them.
    /// </summary>
    [Collection("GuiPolicies")]
    public class UserGroupsScreenTests
    {
        private readonly GuiPoliciesFixture _fixture;

        public UserGroupsScreenTests(GuiPoliciesFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// A user group made with Clone gets Level "Read-only" in the permission grid; a user is
        /// added to it with the Add user dialog; when that user logs on at a managed computer the
        /// client is given Read-only, which does not give Basic access (running scans, quarantine).
        /// </summary>
        [Fact]
        public void UserAddedWithReadOnlyIsGivenNoBasicAccessAtLogOn()
        {
            var suffix = Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
            var host = "GP-PERM-" + suffix;
            var userName = "gpuser" + suffix.ToLowerInvariant();
            var executor = _fixture.Proxy.Executor;

            var screen = new UserGroupsScreen(_fixture.NewController());
            screen.Activate();
            var tree = Field<HierarchicSettingControl>(screen, "_treeControl");
            var before = executor.Execute(s => s.GetUserGroups(null)).Select(g => g.UserGroupId).ToList();
            tree.ChangeGroup(2L);
            Call(screen, "bClone_Click", null, EventArgs.Empty);
            var group = executor.Execute(s => s.GetUserGroups(null)).Single(g => !before.Contains(g.UserGroupId));
            EamClient client = null;
            try
            {
                tree.ChangeGroup(group.UserGroupId);
                Call(screen, "SetNewSettings", "Level", (UserGroupAccessLevelType?)UserGroupAccessLevelType.ReadOnly);
                tree.ChangeGroup(2L);
                tree.ChangeGroup(group.UserGroupId);
                Assert.False(Field<UserGroupSettingsAdapter>(screen, "_selectedGroup").InheritedSettings("Level"));
                Assert.Equal(UserGroupAccessLevelType.ReadOnly, executor.Execute(s => s.GetUserGroupFilledSettings(group)).Level);

                // The Add user button of the group's users list, its dialog filled in as a user would.
                var users = Field<UsersListScreen>(screen, "_usersListScreen");
                using (var timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (sender, args) =>
                    {
                        var dialog = Application.OpenForms.OfType<EnterNameDialog>().FirstOrDefault();
                        if (dialog == null) return;
                        timer.Stop();
                        Field<Control>(dialog, "_teName").Text = host + "\\" + userName;
                        Call(dialog, "OkClick", null, EventArgs.Empty);
                    };
                    timer.Start();
                    users.AddUser();
                }

                var user = Assert.Single(executor.Execute(s => s.GetUsers(group)));
                Assert.Equal(userName, user.Name);
                Assert.Equal(host, user.HostName);

                // The user logs on at the managed computer HOST: its client asks for the user's permissions.
                client = _fixture.LogOn(host, userName, null);
                Assert.True(WaitFor(() => client.Permissions != null, 30), "the client was given no permissions");
                Assert.Equal(UserGroupAccessLevelType.ReadOnly, client.Permissions.Level);
                Assert.True(client.Permissions.Level < UserGroupAccessLevelType.Basic);
            }
            finally
            {
                client?.Dispose();
                executor.Execute(s => s.DeleteUsers(s.GetUsers(group)));
                executor.Execute(s => s.DeleteComputers(s.GetComputers(null).Where(c => c.HostName == host).ToList()));
                executor.Execute(s => s.DeleteGroupTree(group));
                screen.Dispose();
            }
        }
    }
}
