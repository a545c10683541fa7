/*
 * Shows the users of one user group in a paged grid and lets the operator add a user by name,
 * import domain users returned by the server, or delete the selected users. The constructor builds
 * a PagingManager over the group's users, wraps it in a grid screen hosted in _plUserList through
 * ScreenDispatcher, and wires the grid's mouse, key, focus and drag events. Each add, import or
 * delete calls the server through GuiContext.Proxy.Executor, refreshes the list and passes the
 * group id to the userListChanged callback. Focus and selection changes go out through
 * selectionChanged, and OnClose releases the hosted panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FenlaVio.Controls;
using FenlaVio.Dialogs;
using FenlaVio.Helpers;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.DataGrid;
using FenlaVio.Screens.List;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Entities.Db.System;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace FenlaVio.Screens.ClientSettings
{
  public class UsersListScreen : Screen
  {
    /// <summary>
    /// Position of the user column; the constructor disables filtering on it and sorts it ascending
    /// by display text.
    /// </summary>
    private const int USER_COLUMN_INDEX = 0;
    private readonly UserGroup _group;
    /// <summary>
    /// Called with the group's UserGroupId after each add, import or delete.
    /// </summary>
    private readonly Action<long?> _userListChanged;
    /// <summary>
    /// Called when the grid gains focus or its focused row changes.
    /// </summary>
    private readonly Action _selectionChanged;
    private readonly DataGridViewScreen<User> _listScreen;

    /// <summary>
    /// Set only by a plain left-button press on a data row. View_MouseMove starts a drag only while
    /// this is set, and clears it afterwards.
    /// </summary>
    private GridHitInfo _downHitInfo;

    public UsersListScreen(
      ScreenController screenController,
      UserGroup group,
      Action<long?> userListChanged,
      Action selectionChanged,
      bool editable = false)
      : base(screenController.GuiContext)
    {
      _group = group;
      ScreenController = screenController;
      _userListChanged = userListChanged;
      _selectionChanged = selectionChanged;
      InitializeComponent();
      // Column builders are passed only when editable; null is passed otherwise.
      var builders = editable ? GetUserGridColumnBuilders() : null;
      var userListComparer = Extensions.GetComparer<User>();
      var pageSize = 2000;
      // The group's users are loaded 2000 to a page and ordered by the shared User comparer.
      var userManager = new PagingManager<User>(GuiContext, Extensions.GetUsers(group), userListComparer, null, null)
      {
        PageSize = pageSize,
      };
      _listScreen = Extensions.BuildUserListScreen(userManager, builders);
      _listScreen.DataGridView.OptionsHint.ShowCellHints = false;
      _listScreen.DataGridView.OptionsHint.ShowColumnHeaderHints = false;
      _listScreen.DataGridView.OptionsHint.ShowFooterHints = false;
      _listScreen.DataGridView.BorderStyle = BorderStyles.NoBorder;
      // These settings index Columns by USER_COLUMN_INDEX, so the built grid must have at least
      // one column.
      _listScreen.DataGridView.Columns[USER_COLUMN_INDEX].OptionsFilter.AllowFilter = false;
      _listScreen.DataGridView.Columns[USER_COLUMN_INDEX].OptionsColumn.AllowSort = DefaultBoolean.True;
      _listScreen.DataGridView.Columns[USER_COLUMN_INDEX].SortMode = ColumnSortMode.DisplayText;
      _listScreen.DataGridView.Columns[USER_COLUMN_INDEX].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
      _listScreen.DataGridView.FocusedRowChanged += UserDataGridFocusedRowChanged;

      _listScreen.DataGridView.ShowCustomizationForm += DataGridView_ShowCustomizationForm;

      _listScreen.DataGridView.OptionsNavigation.UseTabKey = false;
      _listScreen.DataGridView.OptionsBehavior.Editable = true;
      _listScreen.DataGridView.KeyUp += DataGridView_KeyUp;
      _listScreen.DataGridView.MouseMove += View_MouseMove;
      _listScreen.DataGridView.MouseDown += View_MouseDown;
      _listScreen.DataGridView.GridControl.DragOver += Grid_DragOver;
      _listScreen.DataGridView.GotFocus += DataGridView_GotFocus;

      // Hosts the grid screen inside _plUserList; OnClose releases this same panel.
      ScreenDispatcher.GetInstance().SetScreen(_plUserList, () => _listScreen, GuiContext.FormContext, true);

      // These refresh handlers are added after the action handlers wired in InitializeComponent,
      // so each click runs the action first and then the refresh.
      _bAddUser.Click += AddUser_ButtonClick;
      _bDeleteSelectedUsers.Click += DeleteSelectedUsers_ButtonClick;

      _bAddUser.Focus();

      SetUpTheLook();
    }

    /// <summary>
    /// Highlights the whole focused row with no focus rectangle, not a single cell. Sets the row,
    /// selected-row and focused-row fonts to size 10 in their existing families, and makes the rows
    /// and the empty area white.
    /// </summary>
    private void SetUpTheLook()
    {
      _listScreen.DataGridView.OptionsSelection.EnableAppearanceFocusedRow = true;
      _listScreen.DataGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      _listScreen.DataGridView.FocusRectStyle = DrawFocusRectStyle.None;
      var row = _listScreen.DataGridView.Appearance.Row;
      row.BackColor = Color.White;
      row.Font = new Font(row.Font.FontFamily, 10);
      var srow = _listScreen.DataGridView.Appearance.SelectedRow;
      srow.Font = new Font(srow.Font.FontFamily, 10);
      var frow = _listScreen.DataGridView.Appearance.FocusedRow;
      frow.Font = new Font(frow.Font.FontFamily, 10);
      var empty = _listScreen.DataGridView.Appearance.Empty;
      empty.BackColor = Color.White;
    }

    private void DataGridView_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Delete)
      {
        DeleteSelectedUsers();
      }
    }

    /// <summary>
    /// Records where a drag may start. A held modifier key, a button other than left, or a hit
    /// outside data rows (negative row handle) leaves _downHitInfo null, so such clicks never start
    /// a drag.
    /// </summary>
    private void View_MouseDown(object sender, MouseEventArgs e)
    {
      GridView view = sender as GridView;
      _downHitInfo = null;
      if (view is null) return;
      GridHitInfo hit = view.CalcHitInfo(new Point(e.X, e.Y));
      if (Control.ModifierKeys != Keys.None) return;
      if (e.Button == MouseButtons.Left && hit.RowHandle >= 0)
      {
        _downHitInfo = hit;
      }
    }

    /// <summary>
    /// Starts a move drag once the left button is still down and the pointer leaves a box of
    /// SystemInformation.DragSize centred on the press point. With a 4 by 4 size the box spans 2
    /// pixels before the press point to 1 after it, so the drag begins 2 pixels right or down, or 3
    /// left or up.
    /// </summary>
    private void View_MouseMove(object sender, MouseEventArgs e)
    {
      GridView view = sender as GridView;
      if (e.Button == MouseButtons.Left && (_downHitInfo != null))
      {
        Size dragSize = SystemInformation.DragSize;
        Rectangle dragRect = new Rectangle(new Point(_downHitInfo.HitPoint.X - dragSize.Width / 2, _downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

        // Check if the cursor has moved outside the pre-defined start dragging boundaries.
        // If not, stop here.
        if (dragRect.Contains(new Point(e.X, e.Y))) return;

        var row = (ListItem<User>)_downHitInfo.View.GetRow(_downHitInfo.RowHandle);
        if (row is null) return;

        // The payload is every selected user, not only the pressed row; the row check above only
        // stops the drag when that row is gone.
        var users = new List<User>(_listScreen.Manager.GetSelectedItems().ToArray());

        // Make the user entity to be dragged.
        view?.GridControl.DoDragDrop(users, DragDropEffects.Move);
        // Clearing the hit and marking the event handled keeps later moves from starting another
        // drag until the next press.
        _downHitInfo = null;
        DXMouseEventArgs.GetMouseArgs(e).Handled = true;
      }
    }

    private void Grid_DragOver(object sender, DragEventArgs e)
    {
      // Allows a move only when the dragged data holds a DataRow; any other payload shows no drop
      // effect.
      e.Effect = e.Data.GetDataPresent(typeof(DataRow)) ? DragDropEffects.Move : DragDropEffects.None;
    }

    private void DataGridView_ShowCustomizationForm(object sender, EventArgs e)
    {
      _listScreen.DataGridView.CustomizationForm.FormBorderEffect = FormBorderEffect.Default;
    }


    private void DeleteSelectedUsers_ButtonClick(object sender, EventArgs e)
    {
      _listScreen.Manager.RefreshList();
    }

    private void AddUser_ButtonClick(object sender, EventArgs e)
    {
      _listScreen.Manager.RefreshList();
    }

    /// <summary>
    /// Runs the focused-row handler once, so the delete button state and the selection callback
    /// match the grid on load.
    /// </summary>
    protected override void LoadData()
    {
      UserDataGridFocusedRowChanged(null, null);
    }

    protected override void LoadLanguage()
    {
      _bAddUser.Text = GuiContext.Tools.GetString(ManageUsersScreen.AddUser);
      _bDeleteSelectedUsers.Text = GuiContext.Tools.GetString(ManageUsersScreen.DeleteCheckedUsers);
      _btnAddDomainUsers.Text = GuiContext.Tools.GetString(ManageUsersScreen.AddDomainUsers);
      _bAddUser.Focus();
    }

    /// <summary>
    /// Returns a single builder for the default item column; used only when the screen is editable.
    /// </summary>
    static private Func<GridColumn>[] GetUserGridColumnBuilders()
    {
      return new Func<GridColumn>[]
      {
        DataGridViewScreen<User>.BuildDefaultItemColumn
      };
    }

    /// <summary>
    /// Focuses the row handle one below focusedIndex when the list is not empty; for example, 3
    /// focuses handle 2. On an empty list focus is left unchanged.
    /// </summary>
    private void Focus(int focusedIndex)
    {
      if (_listScreen.Manager.PagingManager.ListLength > 0)
      {
        _listScreen.DataGridView.FocusedRowHandle = focusedIndex - 1;
      }
    }

    private void DataGridView_GotFocus(object sender, EventArgs e)
    {
      // On gaining focus with rows but no selection, the first row is selected before
      // selectionChanged is raised.
      if (_listScreen.DataGridView.RowCount > 0 && _listScreen.DataGridView.SelectedRowsCount == 0)
      {
        _listScreen.DataGridView.SelectRow(0);
      }
      _selectionChanged?.Invoke();
    }

    private void UserDataGridFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      // Delete stays enabled only while at least one row is selected.
      _bDeleteSelectedUsers.Enabled = _listScreen.DataGridView.SelectedRowsCount > 0;
      _selectionChanged?.Invoke();
    }

    public void RefreshGrid() { _listScreen.Manager.RefreshList(); }
    public GridView DataGridView => _listScreen.DataGridView;

    protected override void OnClose()
    {
      base.OnClose();
      ScreenDispatcher.GetInstance().Release(_plUserList, GuiContext.FormContext);
    }

    public override Control FirstControl => _plUserList;

    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged(e);
      _listScreen.Manager.RefreshList();
    }

    private void BAddUser_Click(object sender, EventArgs e)
    {
      AddUser();
    }

    /// <summary>
    /// Asks for a name, parses it, and adds the user to this group on the server behind a wait
    /// dialog. A cancelled dialog returns before any server call or refresh.
    /// </summary>
    public void AddUser()
    {
      string username;
      string name;
      bool isDomain;
      using (var dlg = new FenlaVio.Dialogs.EnterNameDialog(
        GuiContext,
        GuiContext.LORDEMEXName,
        ManageUsersScreen.AddingNewUserTooltip,
        ManageUsersScreen.AddingNewUserPrompt,
        ManageUsersScreen.AddingNewUserDomainLabel))
      {
        if (dlg.ShowDialog(GuiContext.Form) != DialogResult.OK)
        {
          return;
        }

        name = dlg.EnteredName;
        isDomain = dlg.IsDomain;
      }

      // Logs the name as entered, before any splitting.
      GuiContext.Tools.LogDebug($"[Users (Manual)]: Adding new user to server: Name ='{name}', Group ='{_group.Name}'");
      string domain = null;
      string hostname = null;

      if (name.Contains("\\"))
      {
        var parts = name.Split('\\');
        username = parts.LastOrDefault();
        if (isDomain)
        {
          domain = parts.FirstOrDefault();
        }
        else
        {
          hostname = parts.FirstOrDefault();
        }
      }
      else
      {
        username = name;
      }

      WaitDialog.Show(FenlaVio.Localization.Common.PleaseWait, _ => { GuiContext.Proxy.Executor.Execute(service => service.AddUser(_group, username, domain, hostname)); }, GuiContext);
      _listScreen.Manager.PagingManager.RefreshList();
      _userListChanged?.Invoke(_group.UserGroupId);
    }

    private void _btnAddNetworkUsers_Click(object sender, EventArgs e)
    {
      AddFromNetwork();
    }

    /// <summary>
    /// Fetches domain users from the server and drops each one that matches an entry from
    /// GetUsers(null) by case-insensitive domain and name. The operator picks from the rest in a
    /// SelectionDialog, and the picks are assigned to this group and sent in one AddUsers call.
    /// </summary>
    public void AddFromNetwork()
    {
      List<User> foundUsers = null;

      List<User> newUsers = new List<User>();

      WaitDialog.Show(FenlaVio.Localization.Common.PleaseWait, _ => { foundUsers = GuiContext.Proxy.Executor.Execute(service => service.GetDomainUsers()); }, GuiContext);

      // A null or empty result ends the import without showing the picker.
      if (foundUsers.IsNullOrEmpty())
      {
        return;
      }

      GuiContext.Tools.LogDebug("[Users]: Users are found " + foundUsers.Count);

      var users = Extensions.GetUsers(null)(GuiContext);

      GuiContext.Tools.LogDebug("[Users]: Users in db " + users.Count);

      foreach (var foundUser in foundUsers)
      {
        var found = users.FirstOrDefault(entry => string.Equals(entry.Domain, foundUser.Domain, StringComparison.InvariantCultureIgnoreCase) && string.Equals(entry.Name, foundUser.Name, StringComparison.InvariantCultureIgnoreCase));

        if (found is null)
        {
          //Exclude if user is user for AD service
          if (string.Equals(@"krbtgt", foundUser.Name, StringComparison.InvariantCultureIgnoreCase))
          {
            GuiContext.Tools.LogDebug("[Users]: Special service AD user was missed " + foundUser.Name);
            continue;
          }

          newUsers.Add(foundUser);
          GuiContext.Tools.LogDebug("[Users]: Add user " + foundUser.Name);
        }
        else
        {
          GuiContext.Tools.LogDebug("[Users]: User already added " + found.Name);
        }
      }

      // The picker pages over the in-memory newUsers list, so matched users and the excluded
      // service account never appear in it.
      var listScreen = new PagedListScreen<User>(GuiContext, _ => newUsers, Extensions.GetComparer<User>(), Extensions.BuildDomainUserListScreen, null, null, true);
      var dialog = new SelectionDialog<User>(listScreen, GuiContext.Tools.GetString(ManageUsersScreen.SelectDomainUserGroups), GuiContext.Tools);

      if (dialog.ShowDialog(GuiContext.Form) != DialogResult.OK)
      {
        return;
      }
      // An OK with nothing selected also ends without a server call.
      if (dialog.SelectedItems == null || dialog.SelectedItems.Count == 0)
      {
        return;
      }

      WaitDialog.Show(FenlaVio.Localization.Common.PleaseWait, _ =>
      {
        // Each selected user gets this group's id before the list is sent, inside the wait
        // dialog's work.
        dialog.SelectedItems.ForEach(r => r.UserGroupId = _group.UserGroupId);
        GuiContext.Proxy.Executor.Execute(s => s.AddUsers(dialog.SelectedItems.ToList()));
      }, GuiContext);
      _listScreen.Manager.RefreshList();
      _userListChanged?.Invoke(_group.UserGroupId);
    }

    private void DeleteSelectedUsers_Click(object sender, EventArgs e)
    {
      DeleteSelectedUsers();
    }

    /// <summary>
    /// Asks for confirmation, deletes every selected user on the server, and refreshes. It then
    /// focuses the row before the one focused after the refresh and reports the group id. Declining
    /// the prompt changes nothing.
    /// </summary>
    public void DeleteSelectedUsers()
    {
      string caption = GuiContext.Tools.GetString(ManageUsersScreen.DeleteBoxTitle);
      string messageText = GuiContext.Tools.GetString(ManageUsersScreen.DeleteBoxQuestion);

      if (!MessageDialogHelper.AskUserAction(ScreenController.GuiContext, this, messageText, caption)) return;

      GuiContext.Proxy.Executor.Execute(s => s.DeleteUsers(_listScreen.Manager.GetSelectedItems()));

      _listScreen.Manager.RefreshList();
      // The focused index is read after RefreshList, so it reflects the list without the deleted
      // rows.
      Focus(_listScreen.DataGridView.GetFocusedDataSourceRowIndex());

      _userListChanged?.Invoke(_group.UserGroupId);
    }

    /// <summary>
    /// Disposes the designer components when present, then the base screen.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a white content panel filling the screen. Inside it, the grid host panel fills the
    /// space above a 50-pixel bottom strip with the three buttons anchored bottom-right. Their tab
    /// order is add, domain import, then delete. The strip starts hidden.
    /// </summary>
    private void InitializeComponent()
    {
      _plUsersContentPanel = new System.Windows.Forms.Panel();
      _plUserList = new System.Windows.Forms.Panel();
      _plUsersControls = new System.Windows.Forms.Panel();
      _bAddUser = new CustomButton();
      _bDeleteSelectedUsers = new CustomButton();
      _btnAddDomainUsers = new CustomButton();
      _plUsersContentPanel.SuspendLayout();
      _plUsersControls.SuspendLayout();
      SuspendLayout();
      // 
      // _plUsersContentPanel
      // 
      _plUsersContentPanel.BackColor = System.Drawing.Color.White;
      _plUsersContentPanel.Controls.Add(_plUserList);
      _plUsersContentPanel.Controls.Add(_plUsersControls);
      _plUsersContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      _plUsersContentPanel.Location = new System.Drawing.Point(0, 0);
      _plUsersContentPanel.Name = "_plUsersContentPanel";
      _plUsersContentPanel.Size = new System.Drawing.Size(800, 700);
      _plUsersContentPanel.TabIndex = 11;
      // 
      // _plUserList
      // 
      _plUserList.BackColor = System.Drawing.Color.White;
      _plUserList.Dock = System.Windows.Forms.DockStyle.Fill;
      _plUserList.Location = new System.Drawing.Point(0, 0);
      _plUserList.Name = "_plUserList";
      _plUserList.Size = new System.Drawing.Size(800, 650);
      _plUserList.TabIndex = 80;
      // 
      // _plUsersControls
      // 
      _plUsersControls.Controls.Add(_bAddUser);
      _plUsersControls.Controls.Add(_bDeleteSelectedUsers);
      _plUsersControls.Controls.Add(this._btnAddDomainUsers);
      _plUsersControls.Dock = System.Windows.Forms.DockStyle.Bottom;
      _plUsersControls.Location = new System.Drawing.Point(0, 650);
      _plUsersControls.Name = "_plUsersControls";
      _plUsersControls.Size = new System.Drawing.Size(800, 50);
      _plUsersControls.TabIndex = 0;
      _plUsersControls.Visible = false;
      // 
      // _bAddUser
      // 
      _bAddUser.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      _bAddUser.Appearance.ForeColor = System.Drawing.Color.FromArgb(3, 133, 198);
      _bAddUser.Appearance.Options.UseForeColor = true;
      _bAddUser.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(203, 232, 249);
      _bAddUser.AppearanceDisabled.Options.UseForeColor = true;
      _bAddUser.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(4, 169, 251);
      _bAddUser.AppearanceHovered.Options.UseForeColor = true;
      _bAddUser.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(2, 101, 151);
      _bAddUser.AppearancePressed.Options.UseForeColor = true;
      _bAddUser.CustomStyle = CustomStyle.Invert;
      _bAddUser.Location = new System.Drawing.Point(390, 6);
      _bAddUser.Name = "_bAddUser";
      _bAddUser.Size = new System.Drawing.Size(130, 34);
      _bAddUser.TabIndex = 1;
      _bAddUser.Text = "_bAddUser...";
      _bAddUser.Click += BAddUser_Click;
      // 
      // _bDeleteSelectedUsers
      // 
      _bDeleteSelectedUsers.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      _bDeleteSelectedUsers.Appearance.ForeColor = System.Drawing.Color.FromArgb(3, 133, 198);
      _bDeleteSelectedUsers.Appearance.Options.UseForeColor = true;
      _bDeleteSelectedUsers.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(203, 232, 249);
      _bDeleteSelectedUsers.AppearanceDisabled.Options.UseForeColor = true;
      _bDeleteSelectedUsers.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(4, 169, 251);
      _bDeleteSelectedUsers.AppearanceHovered.Options.UseForeColor = true;
      _bDeleteSelectedUsers.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(2, 101, 151);
      _bDeleteSelectedUsers.AppearancePressed.Options.UseForeColor = true;
      _bDeleteSelectedUsers.CustomStyle = CustomStyle.Invert;
      _bDeleteSelectedUsers.Location = new System.Drawing.Point(662, 6);
      _bDeleteSelectedUsers.Name = "_bDeleteSelectedUsers";
      _bDeleteSelectedUsers.Size = new System.Drawing.Size(130, 34);
      _bDeleteSelectedUsers.TabIndex = 3;
      _bDeleteSelectedUsers.Text = "_bDeleteSelectedUsers";
      _bDeleteSelectedUsers.Click += DeleteSelectedUsers_Click;
      // 
      // _btnAddDomainUsers
      // 
      _btnAddDomainUsers.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      _btnAddDomainUsers.Appearance.ForeColor = System.Drawing.Color.FromArgb(3, 133, 198);
      _btnAddDomainUsers.Appearance.Options.UseForeColor = true;
      _btnAddDomainUsers.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(203, 232, 249);
      _btnAddDomainUsers.AppearanceDisabled.Options.UseForeColor = true;
      _btnAddDomainUsers.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(4, 169, 251);
      _btnAddDomainUsers.AppearanceHovered.Options.UseForeColor = true;
      _btnAddDomainUsers.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(2, 101, 151);
      _btnAddDomainUsers.AppearancePressed.Options.UseForeColor = true;
      _btnAddDomainUsers.CustomStyle = CustomStyle.Invert;
      _btnAddDomainUsers.Location = new System.Drawing.Point(526, 6);
      _btnAddDomainUsers.Name = "_btnAddDomainUsers";
      _btnAddDomainUsers.Size = new System.Drawing.Size(130, 34);
      _btnAddDomainUsers.TabIndex = 2;
      _btnAddDomainUsers.Text = "_btnAddDomainUsers...";
      _btnAddDomainUsers.Click += _btnAddNetworkUsers_Click;
      // 
      // UsersListScreen
      // 
      Appearance.BackColor = System.Drawing.Color.White;
      Appearance.Options.UseBackColor = true;
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      AutoSize = true;
      Controls.Add(_plUsersContentPanel);
      Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      Name = "UsersListScreen";
      Size = new System.Drawing.Size(800, 700);
      _plUsersContentPanel.ResumeLayout(false);
      _plUsersControls.ResumeLayout(false);
      ResumeLayout(false);
    }

    private System.Windows.Forms.Panel _plUsersContentPanel;
    private System.Windows.Forms.Panel _plUserList;
    private System.Windows.Forms.Panel _plUsersControls;

    private CustomButton _bAddUser;
    private CustomButton _bDeleteSelectedUsers;
    private CustomButton _btnAddDomainUsers;
    private System.ComponentModel.IContainer components = null;
  }
}
