/*
 * Shows a tree of computer groups beside two tabs: one lists the selected group's computers and
 * the other edits that group's settings. Every read and write goes through
 * GuiContext.Proxy.Executor calls. The first LoadData builds a DataTable keyed by ComputerGroupId,
 * and the tree control reads that table; later loads only refresh each row's Members count.
 * Picking a node runs ChangePlainGroup, which sets _selectedComputerGroup, feeds the settings
 * control and rebuilds the computers list. Rename, settings edits, clone and delete then act on
 * that selected group. While the screen is active, the loading control's Finished event sends the
 * selected group's settings to be applied at once.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Contracts.Server.AutoMapping;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.UI;
using BranoMex.Entities.Db.System;
using FenlaVio.Controls;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;

#endregion

namespace FenlaVio.Screens.ClientSettings
{
    /// <summary>
    /// Also receives callbacks from the tree and settings controls through the delegates handed
    /// over in the constructor.
    /// </summary>
    public sealed class ComputerGroupsScreen : Common.Screen
    {
        #region Private fields

        /// <summary>
        /// Comes from the shared ServiceContainer, so the handler this screen attaches to its
        /// Finished event has to be removed again on deactivation.
        /// </summary>
        private readonly ILoadingControl _loadingControl;
        private readonly HierarchicSettingControl _treeControl;
        private readonly PlainSettingsControl _settingsControl;
        /// <summary>
        /// Holds the columns ComputerGroupId, ParentComputerGroupId, Group, Members and
        /// ParentGroupPosition. It is null until the first LoadData, and that null is what makes
        /// LoadData build the table instead of refreshing it.
        /// </summary>
        private DataTable _dtComputerGroups;

        /// <summary>
        /// Replaced only by ChangePlainGroup, together with the settings fields below it, and null
        /// until a group has been picked.
        /// </summary>
        private ComputerGroup _selectedComputerGroup;
        /// <summary>
        /// A new instance is built on every group selection, and the add and delete buttons always
        /// act on the most recent one.
        /// </summary>
        private ComputersListScreen _computersListScreen;
        /// <summary>
        /// Combines the group's own settings Data with the server's serialized filled entry; reset,
        /// set and inherited checks all go through it.
        /// </summary>
        private ISettingsDataEntryAdapter _selectedComputerGroupItem;
        /// <summary>
        /// The record whose Data is overwritten in SaveGroupSettingsToDb and sent back to the
        /// server.
        /// </summary>
        private ComputerGroupSettings _selectedComputerGroupSettings;

        #endregion Private fields

        #region Designer fields

        private SplitContainerControl scGroupSettings;
        private PanelControl pTree;
        private ContextMenuStrip cmGroups;
        private ToolStripMenuItem tsmiClone;
        private ToolStripMenuItem tsmiEdit;
        private ToolStripMenuItem tsmiDelete;
        private XtraTabControl tabControl;
        private XtraTabPage tabComputerSettings;
        private PanelControl pSettings;
        private XtraTabPage tabComputers;
        private PanelControl pComputers;
        private CustomButton bAddComputer;
        private CustomButton bDeleteSelectedComputers;
        private CustomButton bAddNetworkComputers;
        private CustomButton bDelete;
        private CustomButton bClone;
        private LayoutControl lc;
        private LayoutControlGroup lcg;
        private LayoutControlItem lciMain;
        private LayoutControlItem lciAddComputer;
        private LayoutControlItem lciAddNetwork;
        private LayoutControlItem lciDeleteComputer;
        private LayoutControlItem lciDeleteGroup;
        private LayoutControlItem lciClone;
        private IContainer components = null;

        #endregion Designer fields

        #region Ctor

        public ComputerGroupsScreen(ScreenController screenController)
            : base(screenController.GuiContext)
        {
            ScreenController = screenController;
            InitializeComponent();

            // The tree control gets callbacks into this screen for moving, renaming, name
            // checking, moving members and deleting; when each one fires is decided by that
            // control.
            _treeControl = new HierarchicSettingControl(ScreenController, MoveGroup, RenameGroup, CanBeRenamed, MoveMembersToSelected, DeleteGroup);
            pTree.Controls.Add(_treeControl);
            _treeControl.Dock = DockStyle.Fill;

            // The settings control calls back to store a new value, to reset one, and to ask
            // whether a property is inherited.
            _settingsControl = new PlainSettingsControl(ScreenController, SetNewSettings, ResetSettings, InheritedSettings);
            pSettings.Controls.Add(_settingsControl);
            _settingsControl.Dock = DockStyle.Fill;


            // Attaching the menu to the tree's TreeList makes Clone, Edit and Delete available on
            // right-click in the tree.
            _treeControl.TreeList.ContextMenuStrip = cmGroups;

            // Has to run after InitializeComponent, because it writes texts onto the designer
            // controls created there.
            LoadLanguage();
            _loadingControl = ServiceContainer.Default.GetService<ILoadingControl>();

            tabComputers.Appearance.Header.ForeColor = GuiSettings.ForeColor;
            tabComputerSettings.Appearance.Header.ForeColor = GuiSettings.ForeColor;
        }

        #endregion Ctor

        #region Private methods

        /// <summary>
        /// _computersListScreen is created only by CreateGroupComputersControl, once a group has
        /// been selected; on the first activation there is none yet.
        /// </summary>
        protected override void OnActivate()
        {
            _computersListScreen?.RefreshGrid();
            // OnDeactivate removes this handler. Without that removal, every new activation would
            // add one more handler.
            _loadingControl.Finished += SendImmediateSettings;
        }

        protected override void OnDeactivate()
        {
            _loadingControl.Finished -= SendImmediateSettings;
            _loadingControl.Deactivate();
        }

        protected override void OnClose()
        {
            base.OnClose();

            // The table is disposed first, and then the tree is detached by giving it a null
            // source and a null selection callback.
            _dtComputerGroups?.Dispose();
            _treeControl.SetSource(null, null);
        }


        /// <summary>
        /// Runs when the loading control finishes. Nothing is sent while no group is selected.
        /// </summary>
        private void SendImmediateSettings(object sender, EventArgs args)
        {
            if (_selectedComputerGroup != null)
                GuiContext.Proxy.Executor.Execute(a => a.UpdateComputerGroupSettingsImmediatelly(_selectedComputerGroup));
        }

        protected override void LoadLanguage()
        {
            bAddComputer.Text = GuiContext.Tools.GetString(ComputersScreen.AddComputer);
            bDeleteSelectedComputers.Text = GuiContext.Tools.GetString(ComputersScreen.DeleteCheckedComputers);
            bAddNetworkComputers.Text = GuiContext.Tools.GetString(ComputersScreen.AddDomainComputers);

            // The spaces around each title widen the tab headers.
            var strFormat = "   {0}   ";
            tabComputers.Text = string.Format(strFormat, GuiContext.Tools.GetString(ComputersScreen.Computers));
            tabComputerSettings.Text = string.Format(strFormat, GuiContext.Tools.GetString(ComputersScreen.GroupSettings));

            tsmiClone.Text = GuiContext.Tools.GetString(ComputersScreen.Clone);
            tsmiEdit.Text = GuiContext.Tools.GetString(ComputersScreen.Edit);
            tsmiDelete.Text = GuiContext.Tools.GetString(ComputersScreen.Delete);
            bDelete.Text = GuiContext.Tools.GetString(ComputersScreen.Delete);
            bClone.Text = GuiContext.Tools.GetString(ComputersScreen.Clone);
        }

        protected override void LoadData()
        {
            List<ComputerGroup> computerGroups = GuiContext.Proxy.Executor.Execute(a => a.GetComputerGroups(null));

            // The first call builds the table. Later calls keep the existing rows, so the tree
            // keeps its nodes, and only rewrite Members; rows are neither added nor removed here.
            if (_dtComputerGroups == null)
                PopulateTree(computerGroups);
            else
            {
                foreach (DataRow computerGroupRow in _dtComputerGroups.Rows)
                {
                    long computerGroupId = (long)computerGroupRow["ComputerGroupId"];
                    ComputerGroup currentComputerGroup = computerGroups.FirstOrDefault(entry => entry.ComputerGroupId == computerGroupId);

                    // A row whose group is gone from the server keeps its old count.
                    if (currentComputerGroup == null) // Group was removed
                        continue;

                    // Makes one server call per row to count that group's computers.
                    computerGroupRow["Members"] = GuiContext.Proxy.Executor.Execute(a => a.GetComputers(currentComputerGroup)).Count;
                }
            }
        }

        private void PopulateTree(List<ComputerGroup> computerGroups)
        {
            if (_dtComputerGroups != null)
            {
                // The tree is detached before the old table is cleared and disposed, and the new
                // table is handed over only at the end.
                _treeControl.SetSource(null, null);
                _dtComputerGroups.Rows.Clear();
                _dtComputerGroups.Dispose();
            }

            _dtComputerGroups = new DataTable();
            _dtComputerGroups.Columns.Add("ComputerGroupId", typeof(long));
            _dtComputerGroups.Columns.Add("ParentComputerGroupId", typeof(long));
            _dtComputerGroups.Columns.Add("Group", typeof(string));
            _dtComputerGroups.Columns.Add("Members", typeof(long));
            _dtComputerGroups.Columns.Add("ParentGroupPosition", typeof(long));


            // The primary key makes Rows.Find work in RefreshComputersCount, RemoveSubTree and
            // CheckDeleteFlag. Adding a second row with the same id throws ConstraintException.
            _dtComputerGroups.PrimaryKey =
                new DataColumn[] { _dtComputerGroups.Columns["ComputerGroupId"] };

            foreach (ComputerGroup computerGroup in computerGroups)
            {
                // A group with id -10 gets no row and so never appears in the tree.
                if (computerGroup.ComputerGroupId == -10L)
                    continue;

                // Each group's member count comes from its own server call while its row is filled
                // in.
                _dtComputerGroups.Rows.Add(computerGroup.ComputerGroupId,
                    computerGroup.ParentComputerGroupId,
                    computerGroup.Name,
                    GuiContext.Proxy.Executor.Execute(a => a.GetComputers(computerGroup).Count),
                    computerGroup.ParentGroupPosition);
            }
            // ChangePlainGroup becomes the tree's selection callback.
            _treeControl.SetSource(_dtComputerGroups, ChangePlainGroup);
        }

        /// <summary>
        /// With an id, only that row is recounted, and only if the group still exists on the server
        /// and has a row; without one, every row is recounted. For example,
        /// RefreshComputersCount(7) touches row 7 alone.
        /// </summary>
        private void RefreshComputersCount(long? groupId = null)
        {
            List<ComputerGroup> computerGroups = GuiContext.Proxy.Executor.Execute(a => a.GetComputerGroups(null));

            if (groupId != null)
            {
                ComputerGroup computerGroup = computerGroups.FirstOrDefault(entry => entry.ComputerGroupId == groupId);
                if (computerGroup != null)
                {
                    DataRow computerGroupRow = _dtComputerGroups.Rows.Find(groupId);
                    if (computerGroupRow != null)
                        computerGroupRow["Members"] = GuiContext.Proxy.Executor.Execute(a => a.GetComputers(computerGroup).Count);
                }
            }
            else
            {
                foreach (DataRow computerGroupRow in _dtComputerGroups.Rows)
                {
                    // The id is read from the cell's text form and parsed back to a long before it
                    // is compared.
                    ComputerGroup computerGroup = computerGroups.FirstOrDefault(entry => entry.ComputerGroupId == long.Parse(computerGroupRow["ComputerGroupId"].ToString()));
                    if (computerGroup != null)
                        computerGroupRow["Members"] = GuiContext.Proxy.Executor.Execute(a => a.GetComputers(computerGroup).Count);
                }
            }
        }

        /// <summary>
        /// Errors are only logged. After the move, the settings panel is reloaded for the selected
        /// group.
        /// </summary>
        private void MoveGroup(long groupId, long newParentGroupId, long newParentGroupPosition)
        {
            try
            {
                List<ComputerGroup> computerGroups = GuiContext.Proxy.Executor.Execute(a => a.GetComputerGroups(null));
                // FirstOrDefault gives null for an id missing from the server list, and that null
                // is passed to MoveComputerGroup as it is.
                ComputerGroup movedComputerGroup = computerGroups.FirstOrDefault(entry => entry.ComputerGroupId == groupId);
                ComputerGroup newParentComputerGroup = computerGroups.FirstOrDefault(entry => entry.ComputerGroupId == newParentGroupId);
                GuiContext.Proxy.Executor.Execute(a => { a.MoveComputerGroup(movedComputerGroup, newParentComputerGroup); });
                // The server builds the filled entry from the parent id it is sent.
                if (_selectedComputerGroup?.ComputerGroupId == groupId)
                    _selectedComputerGroup.ParentComputerGroupId = newParentGroupId;

                // Reloads _selectedComputerGroup, whichever group was moved.
                _selectedComputerGroupSettings = GuiContext.Proxy.Executor.Execute(entry => entry.GetComputerGroupSettings(_selectedComputerGroup));
                string serializedFilledDataEntry = GuiContext.Proxy.Executor.Execute(a => a.GetComputerGroupFilledDataEntrySerialized(_selectedComputerGroup));

                // The adapter is rebuilt from the fresh Data and filled entry, so the panel shows
                // values that match the new parent.
                _selectedComputerGroupItem = new SettingsDataEntryAdapter(_selectedComputerGroupSettings.Data, serializedFilledDataEntry);
                _settingsControl.SetSource(_selectedComputerGroupItem.ParentDataEntryUI);
            }
            catch (Exception exc)
            {
                GuiContext.Tools.LogException(exc);
            }
        }

        // Return message if group couldn't be renamed
        private string CanBeRenamed(long groupId, string newName)
        {
            // A null return means the name is accepted; otherwise the message text is returned.
            string message = null;
            List<ComputerGroup> computerGroups = GuiContext.Proxy.Executor.Execute(a => a.GetComputerGroups(null));
            // Removing the selected group from the list, using the list's own equality test, keeps
            // the group from clashing with its own current name, so a change of case only is still
            // allowed.
            computerGroups.Remove(_selectedComputerGroup);
            // The comparison ignores case under the invariant culture, so "Lab" and "LAB" count as
            // the same name.
            if (computerGroups.Any(entry => entry.Name.Equals(newName, StringComparison.InvariantCultureIgnoreCase)))
            {
                message = "Group already exist. Choose another name.";
            }
            return message;
        }

        private void RenameGroup(long groupId, string newName)
        {
            if (_selectedComputerGroup != null)
            {
                // The new object copies the selected group's id, parent and position, and only
                // Name differs. _selectedComputerGroup itself and the table row are not changed
                // here.
                ComputerGroup newComputerGroup = new ComputerGroup
                {
                    ComputerGroupId = _selectedComputerGroup.ComputerGroupId,
                    ParentComputerGroupId = _selectedComputerGroup.ParentComputerGroupId,
                    ParentGroupPosition = _selectedComputerGroup.ParentGroupPosition,
                    Name = newName
                };
                GuiContext.Proxy.Executor.Execute(a => a.UpdateComputerGroup(newComputerGroup));
            }
        }

        /// <summary>
        /// Switches to the settings tab first, then asks the tree to move its selection to groupId.
        /// </summary>
        public void ChangeComputerGroup(long groupId)
        {
            tabControl.SelectedTabPage = tabComputerSettings;
            _treeControl.ChangeGroup(groupId);
        }

        private void ChangePlainGroup(long groupId)
        {
            try
            {
                _loadingControl.Deactivate();
                ComputerGroup computerGroup = GuiContext.Proxy.Executor.Execute(entry => entry.GetComputerGroups(null)).FirstOrDefault(entry => entry.ComputerGroupId == groupId);
                // If the id is not on the server, the previous selection and settings stay.
                // CheckEnabled and the list rebuild still run, with the old
                // _selectedComputerGroup.
                if (computerGroup != null)
                {
                    _selectedComputerGroup = computerGroup;
                    _selectedComputerGroupSettings = GuiContext.Proxy.Executor.Execute(entry => entry.GetComputerGroupSettings(computerGroup));
                    string serializedFilledDataEntry = GuiContext.Proxy.Executor.Execute(a => a.GetComputerGroupFilledDataEntrySerialized(computerGroup));

                    _selectedComputerGroupItem = new SettingsDataEntryAdapter(_selectedComputerGroupSettings.Data, serializedFilledDataEntry);
                    _settingsControl.SetSource(_selectedComputerGroupItem.ParentDataEntryUI);
                }
                // Button states follow the requested groupId, not _selectedComputerGroup.
                CheckEnabled(groupId);
                CreateGroupComputersControl(_selectedComputerGroup);
            }
            catch (Exception exc)
            {
                GuiContext.Tools.LogException(exc);
            }
        }

        private void CreateGroupComputersControl(ComputerGroup group)
        {
            // The previous list control is taken off the panel before the new one is created.
            pComputers.Controls.Clear();
            _computersListScreen = null;
            // The list receives RefreshComputersCount so it can update the tree's counts, and
            // ComputersSelectionChanged so it can update the delete button.
            _computersListScreen = new ComputersListScreen(ScreenController, group, RefreshComputersCount, ComputersSelectionChanged)
            {
                Dock = DockStyle.Fill
            };
            pComputers.Controls.Add(_computersListScreen);
            CheckEnabledComputersButtons();
        }

        private void MoveMembersToSelected(IList<object> objMemebers, long newParentGroup)
        {
            try
            {
                // Only items that are Computer objects are moved; any other item is skipped. Each
                // one is changed in place and sent with its own UpdateComputer call.
                foreach (object obj in objMemebers)
                {
                    Computer computer = obj as Computer;
                    if (computer != null)
                    {
                        computer.ComputerGroupId = newParentGroup;
                        computer.SettingsUpdateTime = DateTime.MinValue; //It means that computer should get new settings, received by the server
                        GuiContext.Proxy.Executor.Execute(a => a.UpdateComputer(computer));
                    }
                }

                // Both the target row and the selected group's row are recounted. For example,
                // moving three computers from group 4 to group 7 updates rows 7 and 4.
                RefreshComputersCount(newParentGroup);
                RefreshComputersCount(_selectedComputerGroup.ComputerGroupId);
                _computersListScreen.RefreshGrid();
            }
            catch (Exception exc)
            {
                GuiContext.Tools.LogException(exc);
            }
        }

        private void ResetSettings(string propertyName)
        {
            try
            {
                // Starts the loading control. While the screen is active, its Finished event leads
                // to SendImmediateSettings.
                _loadingControl.ActivateOnce();
                // The setting is reset inside the adapter, and then the adapter's whole original
                // entry is saved, not just one property.
                _selectedComputerGroupItem.ResetSetting(propertyName);

                SettingsDataEntryInternal originalEntry = _selectedComputerGroupItem.OriginalSettingsUI.Map<SettingsDataEntryInternal>();
                SaveGroupSettingsToDb(_selectedComputerGroup, originalEntry);

                // After the save, the value shown comes back from the server's filled entry
                // instead of from a local copy.
                SettingsDataEntryUI newUI = GuiContext.Proxy.Executor.Execute(a => a.GetComputerGroupFilledDataEntrySerialized(_selectedComputerGroup)).
                    DeserializeSettings<SettingsDataEntryInternal>().Map<SettingsDataEntryUI>();

                object newValue = newUI.GetValueByComplexPropertyName(propertyName);
                _settingsControl.SetRowValue(newValue);
            }
            catch (Exception exc)
            {
                GuiContext.Tools.LogException(exc);
            }
        }

        private void SetNewSettings(string propertyName, object newValue)
        {
            try
            {
                _loadingControl.ActivateOnce();
                // The adapter is updated first, so the entry mapped on the next line already holds
                // newValue.
                _selectedComputerGroupItem.SetNewOriginalSetting(propertyName, newValue);      
                SettingsDataEntryInternal originalEntry = _selectedComputerGroupItem.OriginalSettingsUI.Map<SettingsDataEntryInternal>();
                SaveGroupSettingsToDb(_selectedComputerGroup, originalEntry);
            }
            catch (Exception exception)
            {
                GuiContext.Tools.LogException(exception);
            }
        }

        private bool InheritedSettings(string propertyName)
        {
            return _selectedComputerGroupItem.InheritedSettings(propertyName);
        }

        private void SaveGroupSettingsToDb(ComputerGroup computerGroup, SettingsDataEntryInternal originalEntry)
        {
            // When no settings record is loaded, nothing is saved.
            if (_selectedComputerGroupSettings == null)
                return;
            // The whole entry is serialized into Data on the shared settings record before that
            // record is sent back.
            _selectedComputerGroupSettings.Data = Serializer.Serialize(originalEntry);
            GuiContext.Proxy.Executor.Execute(a => a.UpdateComputerGroupSettings(computerGroup, _selectedComputerGroupSettings));
        }


        private void CloneComputerGroup()
        {
            try
            {
                if (_selectedComputerGroup != null)
                {
                    // The server creates the copy and returns it; a null return adds nothing.
                    ComputerGroup computerGroup = GuiContext.Proxy.Executor.Execute(a => a.CloneComputerGroup(_selectedComputerGroup));
                    if (computerGroup != null)
                    {
                        // The new row starts with a Members value of 0 and a ParentGroupPosition
                        // of 0 instead of values read from the server.
                        _dtComputerGroups.Rows.Add(computerGroup.ComputerGroupId,
                                                   computerGroup.ParentComputerGroupId,
                                                   computerGroup.Name,
                                                   0, 0);
                    }
                }
            }
            catch (Exception exc)
            {
                GuiContext.Tools.LogException(exc);
            }
        }

        /// <summary>
        /// Returns false when no group is selected, for ids -9 and 0, and when CheckDeleteFlag is
        /// true.
        /// </summary>
        private bool CanBeDeletedGroup()
        {
            if (_selectedComputerGroup == null)
                return false;

            bool result = true;

            switch (_selectedComputerGroup.ComputerGroupId)
            {
                case -9L:
                case 0: result = false;
                    break;
            }

            return result && !CheckDeleteFlag(_selectedComputerGroup.ComputerGroupId);
        }

        private void DeleteGroup()
        {
            if (CanBeDeletedGroup() && _selectedComputerGroup != null)
            {
                // Nothing changes unless the user confirms the question.
                if (GuiContext.AskUserAction(
                        ComputersScreen.DeleteGroupQuestion, ComputersScreen.DeleteBoxTitle))
                {
                    // Keeps a local reference for the server call made after the rows are removed.
                    ComputerGroup rootGroupDeletable = _selectedComputerGroup;
                    List<ComputerGroup> computerGroups = GuiContext.Proxy.Executor.Execute(a => a.GetComputerGroups(null));
                    // The rows are removed from the table before the server deletes the tree.
                    RemoveSubTree(_selectedComputerGroup, computerGroups);
                    GuiContext.Proxy.Executor.Execute(a => a.DeleteComputerGroupTree(rootGroupDeletable));
                    // After the delete, only row -9 is recounted.
                    RefreshComputersCount(-9L);
                    _computersListScreen.RefreshGrid();
                }
            }
        }

        /// <summary>
        /// The parent row goes first, then each child found in the server list, recursively. Groups
        /// without a row are skipped, but their children are still visited.
        /// </summary>
        private void RemoveSubTree(ComputerGroup computerGroup, List<ComputerGroup> computerGroups)
        {
            DataRow rowComputerGroup = _dtComputerGroups.Rows.Find(computerGroup.ComputerGroupId);
            if (rowComputerGroup != null)
                _dtComputerGroups.Rows.Remove(rowComputerGroup);

            // Children are found in the server list through ParentComputerGroupId. For example,
            // with group 5 having children 8 and 9, and 9 having child 12, the rows are removed in
            // the order 5, 8, 9, 12, assuming the list holds 8 before 9.
            foreach (ComputerGroup childGroup in computerGroups.FindAll(entry => entry.ParentComputerGroupId == computerGroup.ComputerGroupId))
            {
                RemoveSubTree(childGroup, computerGroups);
            }
        }

        /// <summary>
        /// Returns true only when exactly two live rows have parent id 0 and the current group is
        /// one of them. A third top-level group makes the count 3, and the group becomes deletable.
        /// </summary>
        private bool CheckDeleteFlag(long currentGroupId)
        {
            // Deleted and detached rows are left out, so rows that were just removed do not count
            // as top-level.
            var rows = _dtComputerGroups.Rows.OfType<DataRow>().Where(row => row is DataRow && row.RowState != DataRowState.Deleted && !(row.RowState == DataRowState.Detached)).ToArray();
            return
                rows.Count(row => _treeControl.GetParentId(row) == 0L) == 2 && //Count == 2 - Root group and system group(id = -9) with parentId == 0
                _treeControl.GetParentId(_dtComputerGroups.Rows.Find(currentGroupId)) == 0L;
        }

        /// <summary>
        /// True only when the table holds exactly two rows and the id is -9.
        /// </summary>
        private bool CheckCloneFlag(long currentGroupId)
        {
            return _dtComputerGroups.Rows.Count == 2 && currentGroupId == -9L;
        }

        /// <summary>
        /// Example traces: id 5 enables edit and clone, and enables delete unless CheckDeleteFlag
        /// says no; id 0 disables all three; id -9 with a two-row table enables only clone.
        /// </summary>
        private void CheckEnabled(long currentGroupId)
        {
            bool currentGroupOptionsEnabled = currentGroupId != 0 && currentGroupId != -9L;
            bool deleteButtonEnabled = currentGroupOptionsEnabled;
            bool cloneButtonEnabled = currentGroupOptionsEnabled;
            if (deleteButtonEnabled && CheckDeleteFlag(currentGroupId))
                deleteButtonEnabled = false;
            // This check can only switch clone on, never off.
            if (!cloneButtonEnabled && CheckCloneFlag(currentGroupId))
                cloneButtonEnabled = true;

            bDelete.Enabled = deleteButtonEnabled;
            tsmiDelete.Enabled = deleteButtonEnabled;
            bClone.Enabled = cloneButtonEnabled;
            tsmiClone.Enabled = cloneButtonEnabled;
            tsmiEdit.Enabled = currentGroupOptionsEnabled;
        }

        private void CheckEnabledComputersButtons()
        {
            // The add and delete computer buttons are visible only while the computers tab is
            // selected.
            bool computersTabSelected = Equals(tabControl.SelectedTabPage, tabComputers);
            lciAddComputer.ContentVisible = computersTabSelected;
            lciDeleteComputer.ContentVisible = computersTabSelected;
            lciAddNetwork.ContentVisible = computersTabSelected;

            // The delete button is enabled only while at least one row is selected in the list.
            if (_computersListScreen != null)
                bDeleteSelectedComputers.Enabled = _computersListScreen.DataGridView.SelectedRowsCount > 0;
        }

        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            _loadingControl.Deactivate();
            CheckEnabledComputersButtons();
        }

        private void ComputersSelectionChanged()
        {
            CheckEnabledComputersButtons();
        }

        #endregion
        #region IScreen

        public void ResizeControls()
        {
            // IsResizing stops a call made while layout is running from starting a second pass.
            // The finally block clears it even if layout throws.
            if (IsResizing)
                return;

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
        #endregion IScreen

        #region Buttons

        private void BAddNetworkComputers_Click(object sender, EventArgs e)
        {
            // Each of these buttons acts on the list built for the most recently selected group.
            _computersListScreen.AddFromNetwork();
        }

        private void BDeleteSelectedComputers_Click(object sender, EventArgs e)
        {
            _computersListScreen.DeleteSelectedComputers();
        }

        private void BAddComputer_Click(object sender, EventArgs e)
        {
            _computersListScreen.AddComputer();
        }

        #endregion Buttons

        #region Context menu

        /// <summary>
        /// The bottom buttons and the context menu items share the same DeleteGroup and
        /// CloneComputerGroup handlers.
        /// </summary>
        private void bDelete_Click(object sender, EventArgs e)
        {
            DeleteGroup();
        }

        private void bClone_Click(object sender, EventArgs e)
        {
            CloneComputerGroup();
        }

        private void tsmiEdit_Click(object sender, EventArgs e)
        {
            _treeControl.ShowNameEditor();
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            DeleteGroup();
        }

        private void tsmiClone_Click(object sender, EventArgs e)
        {
            CloneComputerGroup();
        }

        #endregion Context menu

        #region Designer

        /// <summary>
        /// components owns the context menu, which was created with it. The group table is disposed
        /// in OnClose, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the split container, with the tree panel on the left and the two tabs on the
        /// right, above a row of buttons in the layout control. Every BeginInit and SuspendLayout
        /// at the start is paired with an EndInit or ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            scGroupSettings = new SplitContainerControl();
            pTree = new PanelControl();
            tabControl = new XtraTabControl();
            tabComputers = new XtraTabPage();
            pComputers = new PanelControl();
            tabComputerSettings = new XtraTabPage();
            pSettings = new PanelControl();
            cmGroups = new ContextMenuStrip(components);
            tsmiClone = new ToolStripMenuItem();
            tsmiEdit = new ToolStripMenuItem();
            tsmiDelete = new ToolStripMenuItem();
            bAddComputer = new CustomButton();
            lc = new LayoutControl();
            bClone = new CustomButton();
            bDelete = new CustomButton();
            bDeleteSelectedComputers = new CustomButton();
            bAddNetworkComputers = new CustomButton();
            lcg = new LayoutControlGroup();
            lciMain = new LayoutControlItem();
            lciAddComputer = new LayoutControlItem();
            lciAddNetwork = new LayoutControlItem();
            lciDeleteComputer = new LayoutControlItem();
            lciDeleteGroup = new LayoutControlItem();
            lciClone = new LayoutControlItem();
            ((ISupportInitialize)scGroupSettings).BeginInit();
            scGroupSettings.SuspendLayout();
            ((ISupportInitialize)pTree).BeginInit();
            ((ISupportInitialize)tabControl).BeginInit();
            tabControl.SuspendLayout();
            tabComputers.SuspendLayout();
            ((ISupportInitialize)pComputers).BeginInit();
            tabComputerSettings.SuspendLayout();
            ((ISupportInitialize)pSettings).BeginInit();
            cmGroups.SuspendLayout();
            ((ISupportInitialize)lc).BeginInit();
            lc.SuspendLayout();
            ((ISupportInitialize)lcg).BeginInit();
            ((ISupportInitialize)lciMain).BeginInit();
            ((ISupportInitialize)lciAddComputer).BeginInit();
            ((ISupportInitialize)lciAddNetwork).BeginInit();
            ((ISupportInitialize)lciDeleteComputer).BeginInit();
            ((ISupportInitialize)lciDeleteGroup).BeginInit();
            ((ISupportInitialize)lciClone).BeginInit();
            SuspendLayout();
            // 
            // scGroupSettings
            // 
            scGroupSettings.Appearance.Font = new Font("Segoe UI", 10.5f);
            scGroupSettings.Appearance.Options.UseFont = true;
            scGroupSettings.Location = new Point(10, 10);
            scGroupSettings.Name = "scGroupSettings";
            scGroupSettings.Panel1.Controls.Add(pTree);
            scGroupSettings.Panel1.Text = "Panel1";
            scGroupSettings.Panel2.Controls.Add(tabControl);
            scGroupSettings.Panel2.Text = "Panel2";
            scGroupSettings.Size = new Size(905, 487);
            scGroupSettings.SplitterPosition = 279;
            scGroupSettings.TabIndex = 0;
            // 
            // pTree
            // 
            pTree.Appearance.BackColor = Color.White;
            pTree.Appearance.Options.UseBackColor = true;
            pTree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pTree.Dock = DockStyle.Fill;
            pTree.Location = new Point(0, 0);
            pTree.Name = "pTree";
            pTree.Size = new Size(279, 487);
            pTree.TabIndex = 0;
            // 
            // tabControl
            // 
            tabControl.Appearance.Font = new Font("Segoe UI", 10.5f);
            tabControl.Appearance.Options.UseFont = true;
            tabControl.AppearancePage.Header.Font = new Font("Segoe UI", 10.5f);
            tabControl.AppearancePage.Header.Options.UseFont = true;
            tabControl.AppearancePage.HeaderActive.Font = new Font("Segoe UI", 10.5f);
            tabControl.AppearancePage.HeaderActive.Options.UseFont = true;
            tabControl.AppearancePage.HeaderDisabled.Font = new Font("Segoe UI", 10.5f);
            tabControl.AppearancePage.HeaderDisabled.Options.UseFont = true;
            tabControl.AppearancePage.HeaderHotTracked.Font = new Font("Segoe UI", 10.5f);
            tabControl.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            tabControl.AppearancePage.PageClient.BackColor = Color.White;
            tabControl.AppearancePage.PageClient.Font = new Font("Segoe UI", 10.5f);
            tabControl.AppearancePage.PageClient.Options.UseBackColor = true;
            tabControl.AppearancePage.PageClient.Options.UseFont = true;
            tabControl.Dock = DockStyle.Fill;
            tabControl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
            tabControl.HeaderOrientation = TabOrientation.Horizontal;
            tabControl.Location = new Point(0, 0);
            tabControl.LookAndFeel.SkinName = "TempTorteTec";
            tabControl.LookAndFeel.UseDefaultLookAndFeel = false;
            tabControl.Name = "tabControl";
            tabControl.SelectedTabPage = tabComputers;
            tabControl.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
            tabControl.Size = new Size(621, 487);
            tabControl.TabIndex = 0;
            tabControl.TabPages.AddRange(new XtraTabPage[] { tabComputers, tabComputerSettings });
            tabControl.SelectedPageChanged += tabControl_SelectedPageChanged;
            // 
            // tabComputers
            // 
            tabComputers.Appearance.Header.Font = new Font("Segoe UI", 10.5f);
            tabComputers.Appearance.Header.Options.UseFont = true;
            tabComputers.Appearance.HeaderActive.Font = new Font("Segoe UI", 10.5f);
            tabComputers.Appearance.HeaderActive.Options.UseFont = true;
            tabComputers.Appearance.HeaderHotTracked.Font = new Font("Segoe UI", 10.5f);
            tabComputers.Appearance.HeaderHotTracked.Options.UseFont = true;
            tabComputers.Controls.Add(pComputers);
            tabComputers.Name = "tabComputers";
            tabComputers.Size = new Size(615, 449);
            tabComputers.Text = "Computers";
            // 
            // pComputers
            // 
            pComputers.Appearance.BackColor = Color.White;
            pComputers.Appearance.Options.UseBackColor = true;
            pComputers.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pComputers.Dock = DockStyle.Fill;
            pComputers.Location = new Point(0, 0);
            pComputers.Name = "pComputers";
            pComputers.Size = new Size(615, 449);
            pComputers.TabIndex = 3;
            // 
            // tabComputerSettings
            // 
            tabComputerSettings.Appearance.Header.Font = new Font("Segoe UI", 10.5f);
            tabComputerSettings.Appearance.Header.Options.UseFont = true;
            tabComputerSettings.Appearance.HeaderActive.Font = new Font("Segoe UI", 10.5f);
            tabComputerSettings.Appearance.HeaderActive.Options.UseFont = true;
            tabComputerSettings.Appearance.HeaderHotTracked.Font = new Font("Segoe UI", 10.5f);
            tabComputerSettings.Appearance.HeaderHotTracked.Options.UseFont = true;
            tabComputerSettings.Appearance.PageClient.BackColor = Color.White;
            tabComputerSettings.Appearance.PageClient.Options.UseBackColor = true;
            tabComputerSettings.Controls.Add(pSettings);
            tabComputerSettings.Name = "tabComputerSettings";
            tabComputerSettings.Size = new Size(602, 459);
            tabComputerSettings.Text = "Group settings";
            // 
            // pSettings
            // 
            pSettings.Appearance.BackColor = Color.White;
            pSettings.Appearance.Options.UseBackColor = true;
            pSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pSettings.Dock = DockStyle.Fill;
            pSettings.Location = new Point(0, 0);
            pSettings.Name = "pSettings";
            pSettings.Size = new Size(602, 459);
            pSettings.TabIndex = 1;
            // 
            // cmGroups
            // 
            cmGroups.Items.AddRange(new ToolStripItem[] { tsmiClone, tsmiEdit, tsmiDelete });
            cmGroups.Name = "cmGroups";
            cmGroups.Size = new Size(108, 70);
            // 
            // tsmiClone
            // 
            tsmiClone.Name = "tsmiClone";
            tsmiClone.Size = new Size(107, 22);
            tsmiClone.Text = "Clone";
            tsmiClone.Click += tsmiClone_Click;
            // 
            // tsmiEdit
            // 
            tsmiEdit.Name = "tsmiEdit";
            tsmiEdit.Size = new Size(107, 22);
            tsmiEdit.Text = "Edit";
            tsmiEdit.Click += tsmiEdit_Click;
            // 
            // tsmiDelete
            // 
            tsmiDelete.Name = "tsmiDelete";
            tsmiDelete.Size = new Size(107, 22);
            tsmiDelete.Text = "Delete";
            tsmiDelete.Click += tsmiDelete_Click;
            // 
            // bAddComputer
            // 
            bAddComputer.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bAddComputer.CustomStyle = CustomStyle.Invert;
            bAddComputer.Location = new Point(785, 517);
            bAddComputer.MaximumSize = new Size(130, 34);
            bAddComputer.MinimumSize = new Size(130, 34);
            bAddComputer.Name = "bAddComputer";
            bAddComputer.Size = new Size(130, 34);
            bAddComputer.StyleController = lc;
            bAddComputer.TabIndex = 7;
            bAddComputer.Text = "Add computer";
            bAddComputer.Click += BAddComputer_Click;
            // 
            // lc
            // 
            lc.Controls.Add(bClone);
            lc.Controls.Add(bDelete);
            lc.Controls.Add(bDeleteSelectedComputers);
            lc.Controls.Add(bAddComputer);
            lc.Controls.Add(bAddNetworkComputers);
            lc.Controls.Add(scGroupSettings);
            lc.Dock = DockStyle.Fill;
            lc.Location = new Point(0, 0);
            lc.Name = "lc";
            lc.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(753, 722, 441, 350);
            lc.Root = lcg;
            lc.Size = new Size(925, 571);
            lc.TabIndex = 3;
            lc.Text = "layoutControl1";
            // 
            // bClone
            // 
            bClone.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bClone.CustomStyle = CustomStyle.Invert;
            bClone.Location = new Point(10, 517);
            bClone.MaximumSize = new Size(130, 34);
            bClone.MinimumSize = new Size(130, 34);
            bClone.Name = "bClone";
            bClone.Size = new Size(130, 34);
            bClone.StyleController = lc;
            bClone.TabIndex = 0;
            bClone.Text = "Clone";
            bClone.Click += bClone_Click;
            // 
            // bDelete
            // 
            bDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bDelete.CustomStyle = CustomStyle.Invert;
            bDelete.Location = new Point(160, 517);
            bDelete.MaximumSize = new Size(130, 34);
            bDelete.MinimumSize = new Size(130, 34);
            bDelete.Name = "bDelete";
            bDelete.Size = new Size(130, 34);
            bDelete.StyleController = lc;
            bDelete.TabIndex = 1;
            bDelete.Text = "Delete";
            bDelete.Click += bDelete_Click;
            // 
            // bDeleteSelectedComputers
            // 
            bDeleteSelectedComputers.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bDeleteSelectedComputers.CustomStyle = CustomStyle.Invert;
            bDeleteSelectedComputers.Location = new Point(485, 517);
            bDeleteSelectedComputers.MaximumSize = new Size(130, 34);
            bDeleteSelectedComputers.MinimumSize = new Size(130, 34);
            bDeleteSelectedComputers.Name = "bDeleteSelectedComputers";
            bDeleteSelectedComputers.Size = new Size(130, 34);
            bDeleteSelectedComputers.StyleController = lc;
            bDeleteSelectedComputers.TabIndex = 9;
            bDeleteSelectedComputers.Text = "Delete";
            bDeleteSelectedComputers.Click += BDeleteSelectedComputers_Click;
            // 
            // bAddNetworkComputers
            // 
            bAddNetworkComputers.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bAddNetworkComputers.CustomStyle = CustomStyle.Invert;
            bAddNetworkComputers.Location = new Point(635, 517);
            bAddNetworkComputers.MaximumSize = new Size(130, 34);
            bAddNetworkComputers.MinimumSize = new Size(130, 34);
            bAddNetworkComputers.Name = "bAddNetworkComputers";
            bAddNetworkComputers.Size = new Size(130, 34);
            bAddNetworkComputers.StyleController = lc;
            bAddNetworkComputers.TabIndex = 8;
            bAddNetworkComputers.Text = "Add Network";
            bAddNetworkComputers.Click += BAddNetworkComputers_Click;
            // 
            // lcg
            // 
            lcg.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            lcg.GroupBordersVisible = false;
            lcg.Items.AddRange(new BaseLayoutItem[] { lciMain, lciAddComputer, lciAddNetwork, lciDeleteComputer, lciDeleteGroup, lciClone });
            lcg.Location = new Point(0, 0);
            lcg.Name = "lcg";
            lcg.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            lcg.Size = new Size(925, 571);
            lcg.TextVisible = false;
            // 
            // lciMain
            // 
            lciMain.Control = scGroupSettings;
            lciMain.Location = new Point(0, 0);
            lciMain.Name = "lciMain";
            lciMain.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciMain.Size = new Size(925, 507);
            lciMain.TextSize = new Size(0, 0);
            lciMain.TextVisible = false;
            // 
            // lciAddComputer
            // 
            lciAddComputer.Control = bAddComputer;
            lciAddComputer.Location = new Point(775, 507);
            lciAddComputer.Name = "lciAddComputer";
            lciAddComputer.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciAddComputer.Size = new Size(150, 54);
            lciAddComputer.TextSize = new Size(0, 0);
            lciAddComputer.TextVisible = false;
            // 
            // lciAddNetwork
            // 
            lciAddNetwork.Control = bAddNetworkComputers;
            lciAddNetwork.Location = new Point(625, 507);
            lciAddNetwork.Name = "lciAddNetwork";
            lciAddNetwork.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciAddNetwork.Size = new Size(150, 54);
            lciAddNetwork.TextSize = new Size(0, 0);
            lciAddNetwork.TextVisible = false;
            // 
            // lciDeleteComputer
            // 
            lciDeleteComputer.Control = bDeleteSelectedComputers;
            lciDeleteComputer.ControlAlignment = ContentAlignment.MiddleRight;
            lciDeleteComputer.Location = new Point(300, 507);
            lciDeleteComputer.Name = "lciDeleteComputer";
            lciDeleteComputer.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciDeleteComputer.Size = new Size(325, 54);
            lciDeleteComputer.SizeConstraintsType = SizeConstraintsType.Custom;
            lciDeleteComputer.TextSize = new Size(0, 0);
            lciDeleteComputer.TextVisible = false;
            // 
            // lciDeleteGroup
            // 
            lciDeleteGroup.Control = bDelete;
            lciDeleteGroup.Location = new Point(150, 507);
            lciDeleteGroup.Name = "lciDeleteGroup";
            lciDeleteGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciDeleteGroup.Size = new Size(150, 54);
            lciDeleteGroup.TextSize = new Size(0, 0);
            lciDeleteGroup.TextVisible = false;
            // 
            // lciClone
            // 
            lciClone.Control = bClone;
            lciClone.Location = new Point(0, 507);
            lciClone.Name = "lciClone";
            lciClone.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciClone.Size = new Size(150, 54);
            lciClone.TextSize = new Size(0, 0);
            lciClone.TextVisible = false;
            // 
            // ComputerGroupsScreen
            // 
            Appearance.BackColor = Color.White;
            Appearance.Font = new Font("Segoe UI", 10f);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(7f, 17f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(lc);
            LookAndFeel.SkinName = "TorteTec";
            Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            Name = "ComputerGroupsScreen";
            Size = new Size(925, 571);
            ((ISupportInitialize)scGroupSettings).EndInit();
            scGroupSettings.ResumeLayout(false);
            ((ISupportInitialize)pTree).EndInit();
            ((ISupportInitialize)tabControl).EndInit();
            tabControl.ResumeLayout(false);
            tabComputers.ResumeLayout(false);
            ((ISupportInitialize)pComputers).EndInit();
            tabComputerSettings.ResumeLayout(false);
            ((ISupportInitialize)pSettings).EndInit();
            cmGroups.ResumeLayout(false);
            ((ISupportInitialize)lc).EndInit();
            lc.ResumeLayout(false);
            ((ISupportInitialize)lcg).EndInit();
            ((ISupportInitialize)lciMain).EndInit();
            ((ISupportInitialize)lciAddComputer).EndInit();
            ((ISupportInitialize)lciAddNetwork).EndInit();
            ((ISupportInitialize)lciDeleteComputer).EndInit();
            ((ISupportInitialize)lciDeleteGroup).EndInit();
            ((ISupportInitialize)lciClone).EndInit();
            ResumeLayout(false);
        }

        #endregion Designer
    }
}
