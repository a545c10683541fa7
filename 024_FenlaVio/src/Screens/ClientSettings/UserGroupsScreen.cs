/*
 * Manages user groups on one screen: a tree of groups on the left, and tabs on the right for the
 * selected group's users and its permission settings. The tree is fed from a DataTable built by
 * PopulateTree, and selecting a node calls ChangePlainGroup. That method loads the group, wraps
 * its own settings in an editable adapter, shows the filled settings, and rebuilds the users list.
 * Edits flow back through SetNewSettings and ResetSettings, which save the group's original
 * settings to the server. While the screen is active, a timer re-reads member counts every few
 * seconds and a loading-control Finished event pushes the policy immediately. _selectedUserGroup
 * and _selectedGroup are set together on selection, and most handlers expect a selection to have
 * happened first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Entities.Db.System;
using FenlaVio.Controls;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using FenlaVio.Services;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace FenlaVio.Screens.ClientSettings
{
    public sealed partial class UserGroupsScreen : Screen
    {
        /// <summary>
        /// Group tree. It gets this screen's move, rename, rename-check, member-move and delete
        /// methods as callbacks, so the server writes it triggers run through this class.
        /// </summary>
        private readonly HierarchicSettingControl _treeControl;
        /// <summary>
        /// Permission editor. It shows filled settings and reports edits back through
        /// SetNewSettings, ResetSettings and InheritedSettings.
        /// </summary>
        private readonly NewPlainPermissionControl _settingsControl;

        /// <summary>
        /// Editable wrapper around the selected group's own (unfilled) settings. It is rebuilt by
        /// ChangePlainGroup and MoveGroup and is null until the first selection, which several
        /// handlers check.
        /// </summary>
        private UserGroupSettingsAdapter _selectedGroup;
        /// <summary>
        /// The selected group object. ChangePlainGroup sets it only when the chosen id is found in
        /// the server list.
        /// </summary>
        private UserGroup _selectedUserGroup;
        /// <summary>
        /// Tree source with one row per group, keyed by "ComputerGroupId". While it is null,
        /// LoadData does a full build; once it is set, LoadData only refreshes counts.
        /// </summary>
        private DataTable _dtUserGroups;
        /// <summary>
        /// Replaced by a new instance on every group selection.
        /// </summary>
        private UsersListScreen _usersListScreen;

        private readonly ILoadingControl _loadingControl;

        private readonly TimeSpan _defaultRefreshTimeout = new TimeSpan(0, 0, 0, 5);

        public UserGroupsScreen(ScreenController screenController) : base(screenController.GuiContext)
        {
            ScreenController = screenController;
            InitializeComponent();

            // The 5-second timeout becomes 5000 ms.
            refreshTimer.Interval = (int)_defaultRefreshTimeout.TotalMilliseconds;
            // The timer only runs between OnActivate and OnDeactivate.
            refreshTimer.Tick += (sender, args) => RefreshUserCounts();

            _treeControl = new HierarchicSettingControl(ScreenController, MoveGroup, RenameGroup, CanRenameGroup, MoveMembersToSelected, DeleteGroup);
            pTree.Controls.Add(_treeControl);
            _treeControl.Dock = DockStyle.Fill;
            
            _settingsControl = new NewPlainPermissionControl(ScreenController, SetNewSettings, ResetSettings, InheritedSettings);
            pSettings.Controls.Add(_settingsControl);
            _settingsControl.Dock = DockStyle.Fill;

            // Right-clicking the tree offers Clone, Edit and Delete for the selected group.
            _treeControl.TreeList.ContextMenuStrip = cmGroups;

            // Runs after InitializeComponent so localized texts replace the designer texts.
            LoadLanguage();

            // Shared loading control from the service container. Its Finished event is subscribed
            // per activation, not here.
            _loadingControl = ServiceContainer.Default.GetService<ILoadingControl>();

            tabUsers.Appearance.Header.ForeColor = GuiSettings.ForeColor;
            tabUsersGroupPermissions.Appearance.Header.ForeColor = GuiSettings.ForeColor;

            KeyDown += UserGroupsScreen_KeyDown;
        }

        void UserGroupsScreen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                var helpService = ServiceContainer.Default.GetService<IHelpService>();
                // The help topic depends on the tab: the users tab asks for help on
                // UsersListScreen, any other tab on this screen.
                e.Handled = helpService.ShowHelp(tabControl.SelectedTabPage == tabUsers ? typeof(UsersListScreen) : typeof(UserGroupsScreen));
            }
        }

        #region Localization
        protected sealed override void LoadLanguage()
        {
            bAddUser.Text = GuiContext.Tools.GetString(ManageUsersScreen.AddUser);
            bDeleteSelectedUsers.Text = GuiContext.Tools.GetString(ManageUsersScreen.DeleteCheckedUsers);
            bAddDomainUsers.Text = GuiContext.Tools.GetString(ManageUsersScreen.AddDomainUsers);
            tsmiClone.Text = GuiContext.Tools.GetString(ManageUsersScreen.Clone);
            tsmiEdit.Text = GuiContext.Tools.GetString(ManageUsersScreen.Edit);
            tsmiDelete.Text = GuiContext.Tools.GetString(ManageUsersScreen.Delete);
            bDelete.Text = GuiContext.Tools.GetString(ManageUsersScreen.Delete);
            bClone.Text = GuiContext.Tools.GetString(ManageUsersScreen.Clone);

            // Pads captions with three spaces on each side, for example "Users" becomes "   Users
            // ".
            const string tabCaptionTemplate = "   {0}   ";
            tabUsers.Text = string.Format(tabCaptionTemplate, GuiContext.Tools.GetString(ManageUsersScreen.Users));
            tabUsersGroupPermissions.Text = string.Format(tabCaptionTemplate, GuiContext.Tools.GetString(ManageUsersScreen.GroupPermissions));
        }
        #endregion Localization

        /// <summary>
        /// Paired with OnDeactivate, which stops the timer and removes the handler, so repeated
        /// activations don't stack subscriptions.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            refreshTimer.Start();
            _loadingControl.Finished += OnSendImmediateSettings;
        }

        protected override void OnDeactivate()
        {
            base.OnDeactivate();
            refreshTimer.Stop();
            _loadingControl.Finished -= OnSendImmediateSettings;
            _loadingControl.Deactivate();
        }

        /// <summary>
        /// Raised when the loading control finishes. SetNewSettings and ResetSettings activate it
        /// before saving, so a completed edit asks the server to apply the selected group's policy
        /// at once.
        /// </summary>
        private void OnSendImmediateSettings(object sender, EventArgs e)
        {
            if (_selectedGroup != null)
            {
                GuiContext.Proxy.Executor.Execute(a => a.UpdateUserGroupPolicyImmediatelly(_selectedUserGroup));
            }
        }

        /// <summary>
        /// Later calls only update counts of rows already in the table; groups added elsewhere do
        /// not appear until the table is rebuilt.
        /// </summary>
        protected override void LoadData()
        {
            if (_dtUserGroups == null)
            {
                var userGroups = GuiContext.GetUserGroups();
                PopulateTree(userGroups);
            }
            else
            {
                RefreshUserCounts();
            }
        }

        /// <summary>
        /// Timer and LoadData path. For each row it finds the matching server group, fetches its
        /// users and compares their number with "Members". That is one server call per group per
        /// tick. Exceptions are logged so a failing tick does not stop later ticks.
        /// </summary>
        private void RefreshUserCounts()
        {
            try
            {
                var userGroups = GuiContext.GetUserGroups();

                foreach (DataRow row in _dtUserGroups.Rows)
                {
                    var userGroupId = (long)row["ComputerGroupId"];
                    var currentUserGroup = userGroups.FirstOrDefault(entry => entry.UserGroupId == userGroupId);

                    // Rows with no matching server group are left as they are.
                    if (currentUserGroup != null) 
                    {
                        var usersCount = GuiContext.Proxy.Executor.Execute(a => a.GetUsers(currentUserGroup)).Count;

                        var showUsersCount = (long)row["Members"];
                        if (usersCount != showUsersCount)
                        {
                            if (currentUserGroup.UserGroupId == _selectedUserGroup.UserGroupId)
                            {
                                // A changed count on the selected group reloads its settings and
                                // users list before the row is updated.
                                ChangePlainGroup(currentUserGroup.UserGroupId);
                            }
                            row["Members"] = usersCount;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GuiContext.Tools.LogException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the table from scratch. The old table is detached from the tree before it is
        /// cleared and disposed, so the tree never binds to a half-cleared source.
        /// </summary>
        private void PopulateTree(List<UserGroup> userGroups)
        {
            if (_dtUserGroups != null)
            {
                _treeControl.SetSource(null, null);
                _dtUserGroups.Rows.Clear();
                _dtUserGroups.Dispose();
            }

            _dtUserGroups = new DataTable();
            // The primary key lets Rows.Find work in RefreshUsersCount, RemoveSubTree and
            // CheckDeleteFlag; adding a duplicate id would throw.
            _dtUserGroups.PrimaryKey = new[] {_dtUserGroups.Columns.Add("ComputerGroupId", typeof(long)) };
            _dtUserGroups.Columns.Add("ParentComputerGroupId", typeof(long));
            _dtUserGroups.Columns.Add("Group", typeof(string));
            _dtUserGroups.Columns.Add("Members", typeof(long));
            _dtUserGroups.Columns.Add("ParentGroupPosition", typeof(long));

            foreach (var userGroup in userGroups)
            {
                // Group id -10 is never added to the tree.
                if (userGroup.UserGroupId == -10)
                {
                    continue;
                }

                // One server call per group to get the member count.
                var usersCount = GuiContext.Proxy.Executor.Execute(a => a.GetUsers(userGroup)).Count;
                _dtUserGroups.Rows.Add(userGroup.UserGroupId, userGroup.ParentUserGroupId, userGroup.Name, usersCount, userGroup.ParentGroupPosition);
            }

            // ChangePlainGroup becomes the tree's selection callback.
            _treeControl.SetSource(_dtUserGroups, ChangePlainGroup);
        }

        /// <summary>
        /// Updates "Members" of one row. It does nothing when the id is null, the group isn't in
        /// the server list, or the row isn't in the table.
        /// </summary>
        private void RefreshUsersCount(long? groupId = null)
        {
            if (groupId != null)
            {
                var userGroups = GuiContext.GetUserGroups();
                var userGroup = userGroups.FirstOrDefault(entry => entry.UserGroupId == groupId);
                if (userGroup != null)
                {
                    var row = _dtUserGroups.Rows.Find(groupId);
                    if (row != null)
                    {
                        row["Members"] = GuiContext.Proxy.Executor.Execute(a => a.GetUsers(userGroup)).Count;
                    }
                }
            }
        }

        /// <summary>
        /// Callback handed to UsersListScreen so the delete button follows the grid's selection.
        /// </summary>
        private void UsersSelectionChanged()
        {
            CheckEnabledUsersButtons();
        }

        /// <summary>
        /// If the new parent can't be found, the exception is logged and nothing is moved. After a
        /// move, the settings panel is reloaded for the selected group.
        /// </summary>
        private void MoveGroup(long groupId, long newParentGroupId, long newParentGroupPosition)
        {
            try
            {
                var userGroups = GuiContext.GetUserGroups();

                var movedUserGroup = userGroups.FirstOrDefault(entry => entry.UserGroupId == groupId);
                var newParentUserGroup = userGroups.FirstOrDefault(entry => entry.UserGroupId == newParentGroupId);
                if (newParentUserGroup == null)
                    throw new ArgumentNullException("newParentUserGroup");

                GuiContext.Proxy.Executor.Execute(a => a.MoveGroup(movedUserGroup, newParentUserGroup));

                // The server builds the filled settings from the parent id it is sent.
                if (_selectedUserGroup?.UserGroupId == groupId)
                    _selectedUserGroup.ParentUserGroupId = newParentGroupId;
                // The original settings go into a fresh adapter so later edits start from server
                // state, while the filled settings are what the panel shows.
                var userOriginalSettings = GuiContext.Proxy.Executor.Execute(entry => entry.GetUserGroupSettings(_selectedUserGroup));
                var userEffectiveSettings = GuiContext.Proxy.Executor.Execute(entry => entry.GetUserGroupFilledSettings(_selectedUserGroup));

                _selectedGroup = new UserGroupSettingsAdapter(userOriginalSettings);
                _settingsControl.SetSource(userEffectiveSettings);
            }
            catch (Exception ex)
            {
                GuiContext.Tools.LogException(ex);
            }
        }

        /// <summary>
        /// Returns null when the name is free, or a localized message when another group already
        /// has exactly that name (case-sensitive). The selected group is removed from the fetched
        /// list before the search.
        /// </summary>
        private string CanRenameGroup(long groupId, string newName)
        {
            string message = null;
            var userGroups = GuiContext.GetUserGroups();
            userGroups.Remove(_selectedUserGroup); //get rid of current group which we rename
            var findUserGroup = userGroups.FirstOrDefault(r => r.Name == newName);
            if (findUserGroup != null)
            {
                message = GuiContext.Tools.GetString(ManageUsersScreen.GroupAlreadyExist);
            }
            return message;
        }

        /// <summary>
        /// Saves the new name on the server; an unknown id is ignored.
        /// </summary>
        private void RenameGroup(long groupId, string newName)
        {
            var userGroups = GuiContext.GetUserGroups();
            var renamedGroup = userGroups.FirstOrDefault(r => r.UserGroupId == groupId);
            if (renamedGroup != null)
            {
                renamedGroup.Name = newName;
                GuiContext.Proxy.Executor.Execute(a => a.UpdateUserGroup(renamedGroup));
            }
        }

        /// <summary>
        /// Selection handler. If the id isn't found, the previous group stays selected, yet buttons
        /// are evaluated for the new id and the users list is rebuilt for the previous group.
        /// </summary>
        private void ChangePlainGroup(long groupId)
        {
            _loadingControl.Deactivate();
            var usersGroups = GuiContext.GetUserGroups();
            var group = usersGroups.FirstOrDefault(entry => entry.UserGroupId == groupId);
            if (group != null)
            {
                _selectedUserGroup = group;
                var userOriginalSettings = GuiContext.Proxy.Executor.Execute(entry => entry.GetUserGroupSettings(group));
                var userFilledSettings = GuiContext.Proxy.Executor.Execute(entry => entry.GetUserGroupFilledSettings(group));
                var editableGroupSettings = new UserGroupSettingsAdapter(userOriginalSettings);
                _selectedGroup = editableGroupSettings;
                _settingsControl.SetSource(userFilledSettings);
            }

            // Runs before CheckEnabledUsersButtons, which reads the selection count of the users
            // list just created.
            CheckEnabled(groupId);
            CreateGroupUsersControl(_selectedUserGroup);
            CheckEnabledUsersButtons();
        }

        /// <summary>
        /// Clears the panel and hosts a new users list wired to RefreshUsersCount and
        /// UsersSelectionChanged, then forces a layout pass.
        /// </summary>
        private void CreateGroupUsersControl(UserGroup group)
        {
            pUsers.Controls.Clear();
            _usersListScreen = null;
            _usersListScreen = new UsersListScreen(ScreenController, group, RefreshUsersCount, UsersSelectionChanged, true);
            pUsers.Controls.Add(_usersListScreen);
            _usersListScreen.Dock = DockStyle.Fill;
            ResizeControls();
        }

        /// <summary>
        /// Reassigns each dropped item that is a User to the target group, saving it to the server
        /// one at a time; other objects are skipped. Counts for the target and the current group
        /// are then refreshed, along with the grid.
        /// </summary>
        private void MoveMembersToSelected(IList<object> objMemebers, long newParentGroup)
        {
            foreach (var mb in objMemebers)
            {
                var user = mb as User;
                if (user != null)
                {
                    user.UserGroupId = newParentGroup;
                    GuiContext.Proxy.Executor.Execute(a => a.UpdateUser(user));
                }
            }

            RefreshUsersCount(newParentGroup);
            RefreshUsersCount(_selectedUserGroup.UserGroupId);
            _usersListScreen.RefreshGrid();
        }

        /// <summary>
        /// Reads from the adapter, so a group must have been selected.
        /// </summary>
        private bool InheritedSettings(string propertyName)
        {
            return _selectedGroup.InheritedSettings(propertyName);
        }

        /// <summary>
        /// Updates the adapter first, then saves its complete original settings. The loading
        /// control's later Finished event triggers OnSendImmediateSettings. Exceptions are logged.
        /// </summary>
        private void SetNewSettings(string propertyName, object newValue)
        {
            try
            {
                _loadingControl.ActivateOnce();

                _selectedGroup.SetNewOriginalSetting(propertyName, newValue);
                SaveGroupSettingsToDb(_selectedUserGroup, _selectedGroup.OriginalSettingsUI);
            }
            catch (Exception ex)
            {
                GuiContext.Tools.LogException(ex);
            }
        }

        /// <summary>
        /// No write happens while no group has been selected.
        /// </summary>
        private void SaveGroupSettingsToDb(UserGroup userGroup, UserGroupSettings originalSettings)
        {
            if (_selectedGroup != null)
            {
                GuiContext.Proxy.Executor.Execute(a => a.UpdateUserGroupSettings(userGroup, originalSettings));
            }
        }

        /// <summary>
        /// Unlike SetNewSettings, this method re-fetches the filled settings after saving so the
        /// panel shows the now-inherited value. It has no try/catch, so exceptions reach the
        /// caller.
        /// </summary>
        private void ResetSettings(string propertyName)
        {
            _loadingControl.ActivateOnce();

            _selectedGroup.ResetSetting(propertyName);
            SaveGroupSettingsToDb(_selectedUserGroup, _selectedGroup.OriginalSettingsUI);

            var userFilledSettings = GuiContext.Proxy.Executor.Execute(entry => entry.GetUserGroupFilledSettings(_selectedUserGroup));
            _settingsControl.SetSource(userFilledSettings);
        }

        /// <summary>
        /// The server clones the selected group. The new row gets its member count from the server
        /// and position 0; nothing is added if the server returns null.
        /// </summary>
        private void CloneUserGroup()
        {
            try
            {
                if (_selectedGroup != null)
                {
                    var newGroup = GuiContext.Proxy.Executor.Execute(a => a.CloneGroup(_selectedUserGroup));
                    if (newGroup != null)
                    {
                        _dtUserGroups.Rows.Add(newGroup.UserGroupId, newGroup.ParentUserGroupId, newGroup.Name, GuiContext.Proxy.Executor.Execute(a => a.GetUsers(newGroup)).Count, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                GuiContext.Tools.LogException(ex);
            }
        }

        #region Buttons
        private void bClone_Click(object sender, EventArgs e)
        {
            CloneUserGroup();
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            DeleteGroup();
        }

        /// <summary>
        /// Returns false only when a group is selected and its id is -9, 0 or -8. It returns true
        /// when nothing is selected, so DeleteGroup checks _selectedGroup again.
        /// </summary>
        private bool CanBeDeletedGroup()
        {
            bool destroy = true;
            if (_selectedGroup != null)
            {
                UserGroup groupToDestroy = _selectedUserGroup;
                if (groupToDestroy != null)
                {
                    long currentGroupId = groupToDestroy.UserGroupId;
                    if (currentGroupId == -9 ||
                        currentGroupId == 0 ||
                        currentGroupId == -8)
                    {
                        destroy = false;
                    }
                }
            }
            return destroy;
        }

        /// <summary>
        /// After the user confirms, the subtree rows are removed locally first, then the server
        /// deletes the group tree. The count of row -9 and the users grid are refreshed afterwards.
        /// </summary>
        private void DeleteGroup()
        {
            if (CanBeDeletedGroup())
            {
                if (_selectedGroup != null)
                {
                    if (GuiContext.AskUserAction(ManageUsersScreen.DeleteGroupQuestion, ManageUsersScreen.DeleteBoxTitle))
                    {
                        UserGroup rootGroupDeletable = _selectedUserGroup;
                        var userGroups = GuiContext.GetUserGroups();
                        RemoveSubTree(rootGroupDeletable, userGroups);
                        GuiContext.Proxy.Executor.Execute(a => a.DeleteGroupTree(rootGroupDeletable));
                        RefreshUsersCount(-9);
                        _usersListScreen.RefreshGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first over the server list: removes this group's row if present, then recurses
        /// into every group whose ParentUserGroupId matches.
        /// </summary>
        private void RemoveSubTree(UserGroup userGroup, List<UserGroup> userGroups)
        {
            var row = _dtUserGroups.Rows.Find(userGroup.UserGroupId);
            if (row != null)
                _dtUserGroups.Rows.Remove(row);
            var childUserGroups = userGroups.FindAll(entry => entry.ParentUserGroupId == userGroup.UserGroupId);
            foreach (var childUserGroup in childUserGroups)
            {
                RemoveSubTree(childUserGroup, userGroups);
            }
        }

        private void tsmiClone_Click(object sender, EventArgs e)
        {
            CloneUserGroup();
        }

        /// <summary>
        /// Starts in-place name editing in the tree; the tree's rename callbacks then call
        /// CanRenameGroup and RenameGroup.
        /// </summary>
        private void tsmiEdit_Click(object sender, EventArgs e)
        {
            _treeControl.ShowNameEditor();
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            DeleteGroup();
        }
        #endregion Buttons

        #region Buttons enabled/disabled
        /// <summary>
        /// True when exactly three live rows (not Deleted or Detached) have parent id 0 according
        /// to the tree, and the current group is one of them. For example, with top-level groups A,
        /// B and C, selecting A gives true and disables delete.
        /// </summary>
        private bool CheckDeleteFlag(long currentGroupId)
        {
            DataRow[] rows = _dtUserGroups.Rows.OfType<DataRow>().Where(row => row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached).ToArray();
            return rows.Count(row => _treeControl.GetParentId(row) == 0) == 3 && _treeControl.GetParentId(_dtUserGroups.Rows.Find(currentGroupId)) == 0;
        }

        /// <summary>
        /// True only when the table holds exactly three rows and the current id is -8.
        /// </summary>
        private bool CheckCloneFlag(long currentGroupId)
        {
            return _dtUserGroups.Rows.Count == 3 && currentGroupId == -8;
        }

        /// <summary>
        /// Ids 0, -9 and -8 start with delete, clone and edit disabled. Traced: id -8 with three
        /// rows gives delete false, clone true, edit false. A top-level id 5 among three top-level
        /// rows gives delete false, clone true, edit true.
        /// </summary>
        private void CheckEnabled(long currentGroupId)
        {
            bool deleteBool = currentGroupId != 0 && currentGroupId != -9 && currentGroupId != -8;

            bool cloneBool = deleteBool;
            bool editBool = deleteBool;
            if (deleteBool && CheckDeleteFlag(currentGroupId))
            {
                deleteBool = false;
            }
            if (!cloneBool && CheckCloneFlag(currentGroupId))
            {
                cloneBool = true;
            }
            bDelete.Enabled = deleteBool;
            tsmiDelete.Enabled = deleteBool;
            bClone.Enabled = cloneBool;
            tsmiClone.Enabled = cloneBool;
            tsmiEdit.Enabled = editBool;
        }

        /// <summary>
        /// Add, Add Network and Delete users are shown only on the Users tab. Delete users is
        /// enabled only while the grid has selected rows.
        /// </summary>
        private void CheckEnabledUsersButtons()
        {
            var usersTabIsSelected = tabControl.SelectedTabPage == tabUsers;
            lciAddUser.ContentVisible = usersTabIsSelected;
            lciDeleteSelectedUsers.ContentVisible = usersTabIsSelected;
            lciAddDomainUsers.ContentVisible = usersTabIsSelected;
            if (_usersListScreen != null)
            {
                bDeleteSelectedUsers.Enabled = _usersListScreen.DataGridView.SelectedRowsCount > 0;
            }
        }

        private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            CheckEnabledUsersButtons();
        }

        /// <summary>
        /// _usersListScreen exists only after the first group selection.
        /// </summary>
        private void _btnAddDomainUsers_Click(object sender, EventArgs e)
        {
            _usersListScreen.AddFromNetwork();
        }

        private void _bDeleteSelectedUsers_Click(object sender, EventArgs e)
        {
            _usersListScreen.DeleteSelectedUsers();
        }
        #endregion Buttons enabled/disabled

        private void _bAddUser_Click(object sender, EventArgs e)
        {
            _usersListScreen.AddUser();
        }

        #region Control resizing
        /// <summary>
        /// IsResizing makes re-entrant calls return at once, and the finally block clears it even
        /// if layout throws. ResumeLayout(true) applies pending layout, then PerformLayout lays out
        /// again.
        /// </summary>
        public void ResizeControls()
        {
            if (IsResizing)
            {
                return;
            }
            IsResizing = true;
            try
            {
                SuspendLayout();
                ResumeLayout(true);
                PerformLayout();
            }
            finally
            {
                IsResizing = false;
            }
        }
        #endregion Control resizing
    }
}
