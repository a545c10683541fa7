/*
 * Shows the computers of one group in a paged DevExpress grid, and lets the user add computers by
 * name or from network discovery, delete the selected ones, and drag selected rows out of the
 * grid. The constructor builds a PagingManager from the group's computer provider and wraps it in
 * a DataGridViewScreen. It then configures the grid and hosts it in _plComputerList through
 * ScreenDispatcher; OnClose releases that panel again. Focus and row changes call the
 * _selectionChanged callback. Adds and deletes run through GuiContext.Proxy.Executor, refresh the
 * list, then pass the group id to _computerListChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BranoMex.Contracts;
using BranoMex.Entities.Db.System;
using FenlaVio.Dialogs;
using FenlaVio.Helpers;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.DataGrid;
using FenlaVio.Screens.List;
using FenlaVio.Context;
using FenlaVio.Localization;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Data;
using BranoMex.Client;


namespace FenlaVio.Screens.ClientSettings
{
	public sealed class ComputersListScreen : Screen
	{
		public GridView DataGridView
		{
			get { return _listScreen.DataGridView; }
		}

		public override Control FirstControl
		{
			get { return _plComputerList; }
		}

		private readonly ComputerGroup _group;
		private readonly IEnumerable<Computer> _computers = null ;
		private readonly DataGridViewScreen<Computer> _listScreen;
		/// <summary>
		/// Set by MouseDown only for a plain left press on a data row, and cleared on every press
		/// and once a drag starts; MouseMove starts a drag only while it is set.
		/// </summary>
		private GridHitInfo _downHitInfo;

		/// <summary>
		/// Both callbacks may be null, so every call site checks them before invoking.
		/// </summary>
		private readonly Action _selectionChanged;
		private readonly Action<long?> _computerListChanged;

		private IContainer components = null;
		private Panel _plComputersContentPanel;
		private Panel _plComputerList;


		public ComputersListScreen(ScreenController screenController, ComputerGroup group
			, Action<long?> computerListChanged, Action selectionChanged)
			: base(screenController.GuiContext)
		{
			_group = group;
			this.ScreenController = screenController;
			_computerListChanged = computerListChanged;
			_selectionChanged = selectionChanged;
			this.InitializeComponent();

			var builders = GetComputerGridColumnBuilders();
			var provider = Extensions.GetComputers(group);
			var comparer = Extensions.GetComparer<Computer>();
			// The manager loads the group's computers in pages of 2000, ordered by the generic
			// Computer comparer.
			var manager = new PagingManager<Computer>(GuiContext, provider, comparer, null, null) { PageSize = 2000 };
			_listScreen = Extensions.BuildComputerListScreen(manager, builders, _computers);

			_listScreen.DataGridView.FocusedRowChanged += ComputerDataGridFocusedRowChanged;
			_listScreen.DataGridView.OptionsHint.ShowCellHints = false;
			_listScreen.DataGridView.OptionsHint.ShowColumnHeaderHints = false;
			_listScreen.DataGridView.OptionsHint.ShowFooterHints = false;
			_listScreen.DataGridView.BorderStyle = BorderStyles.NoBorder;

			//Turn off filter for indexes
			_listScreen.DataGridView.Columns[0].OptionsFilter.AllowFilter = false;
			// Sorting column 0 ascending by its display text gives the grid its initial row order.
			_listScreen.DataGridView.Columns[0].OptionsColumn.AllowSort = DefaultBoolean.True;
			_listScreen.DataGridView.Columns[0].SortMode = ColumnSortMode.DisplayText;
			_listScreen.DataGridView.Columns[0].SortOrder = ColumnSortOrder.Ascending;

			_listScreen.DataGridView.ShowCustomizationForm += DataGridView_ShowCustomizationForm;
			_listScreen.DataGridView.OptionsNavigation.UseTabKey = false;
			_listScreen.DataGridView.OptionsBehavior.Editable = true;

			_listScreen.DataGridView.MouseMove += view_MouseMove;
			_listScreen.DataGridView.MouseDown += view_MouseDown;
			_listScreen.DataGridView.GridControl.DragOver += grid_DragOver;


			// Hosts the list screen inside _plComputerList; OnClose releases the same panel with
			// the same FormContext, so the two calls must stay paired.
			ScreenDispatcher.GetInstance().SetScreen(_plComputerList, () => _listScreen, GuiContext.FormContext, true);
			_listScreen.DataGridView.GotFocus += ComputersListScreen_GotFocus;

			_listScreen.DataGridView.KeyUp += DataGridView_KeyUp;
			LoadLanguage();
			// Must run after _listScreen exists, because it changes the appearance of its grid
			// directly.
			SetUpTheLook();
		}
		private void SetUpTheLook()
		{
			_listScreen.DataGridView.OptionsSelection.EnableAppearanceFocusedRow = true;
			_listScreen.DataGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			_listScreen.DataGridView.FocusRectStyle = DrawFocusRectStyle.None;

			AppearanceObject gridRow = _listScreen.DataGridView.Appearance.Row;
			Color clrWhite = Color.White;
			gridRow.BackColor = clrWhite;
			gridRow.BackColor2 = clrWhite;


			// Each appearance keeps its current font family but is set to size 10. Row,
			// SelectedRow and FocusedRow get the same size so a row does not change height when it
			// is selected or focused.
			gridRow.Font = new Font(gridRow.Font.FontFamily, 10);

			gridRow = _listScreen.DataGridView.Appearance.SelectedRow;
			gridRow.Font = new Font(gridRow.Font.FontFamily, 10);

			gridRow = _listScreen.DataGridView.Appearance.FocusedRow;
			gridRow.Font = new Font(gridRow.Font.FontFamily, 10);

			AppearanceObject gridRowEmpty = _listScreen.DataGridView.Appearance.Empty;
			gridRowEmpty.BackColor = Color.White;
		}

		private void DataGridView_KeyUp(object sender, KeyEventArgs e)
		{
			// Delete still asks for confirmation inside DeleteSelectedComputers before anything is
			// removed.
			if (e.KeyCode == Keys.Delete)
			{
				DeleteSelectedComputers();
			}
		}


		private void view_MouseDown(object sender, MouseEventArgs e)
		{
			GridView view = sender as GridView;
			// Cleared before any check, so a hit left over from an earlier press can never start a
			// drag.
			_downHitInfo = null;
			if (view == null) return;
			GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
			// A press with Ctrl, Shift or another modifier is left to row selection and never
			// becomes a drag candidate.
			if (ModifierKeys != Keys.None) return;
			if (e.Button == MouseButtons.Left && hitInfo.RowHandle >= 0)
			{
				_downHitInfo = hitInfo;
			}
		}

		private void view_MouseMove(object sender, MouseEventArgs e)
		{
			GridView view = sender as GridView;
			if (e.Button == MouseButtons.Left && _downHitInfo != null)
			{
				// Builds a drag threshold rectangle centred on the press point. With a 4x4
				// DragSize and a press at (100,50), the rectangle spans (98,48) to (102,52), so
				// moving to (103,50) starts the drag.
				Size dragSize = SystemInformation.DragSize;
				var dragRect = new Rectangle(new Point(_downHitInfo.HitPoint.X - dragSize.Width / 2,
					_downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

				if (!dragRect.Contains(new Point(e.X, e.Y)))
				{
					var row = (ListItem<Computer>)_downHitInfo.View.GetRow(_downHitInfo.RowHandle);
					if (row == null) return;
					// The drag payload holds every selected computer, not only the row that was
					// pressed.
					var dragableComputers = new List<Computer>(_listScreen.Manager.GetSelectedItems().ToArray());
				    // DoDragDrop returns only when the drag ends; the hit is then cleared and the
				    // move marked handled so the grid does not process it further.
				    view.GridControl.DoDragDrop((dragableComputers), DragDropEffects.Move);
					_downHitInfo = null;
					DXMouseEventArgs.GetMouseArgs(e).Handled = true;
				}
			}
		}

		private void grid_DragOver(object sender, DragEventArgs e)
		{
			// Shows a move effect only when the dragged data holds a DataRow; any other payload
			// shows no-drop.
			e.Effect = e.Data.GetDataPresent(typeof(DataRow)) ? DragDropEffects.Move : DragDropEffects.None;
		}

		private void DataGridView_ShowCustomizationForm(object sender, EventArgs e)
		{
			try
			{
				_listScreen.DataGridView.CustomizationForm.FormBorderEffect = FormBorderEffect.Default;
			}
			catch (Exception ex)
			{
				// A failure while styling the customization form is only logged, so the form still
				// opens.
				GuiContext.Tools.LogDebug(ex);
			}
		}

		private Func<GridColumn>[] GetComputerGridColumnBuilders()
		{
			// Two columns: the default item column and a Details column with a localized caption.
			return new[]
			{	DataGridViewScreen<Computer>.BuildDefaultItemColumn,
				()=>new GridColumn(){ Caption = GuiContext.Tools.GetString(ComputersScreen.Details)},
			};
		}

		private void Focus(int focusedIndex)
		{
			if (_listScreen.Manager.PagingManager.ListLength > 0)
			{
				// Focuses the row one above the given index, e.g. index 3 gives row handle 2;
				// nothing happens on an empty list.
				_listScreen.DataGridView.FocusedRowHandle = focusedIndex - 1;
			}
		}

		public void RefreshGrid()
		{
			_listScreen.Manager.RefreshList();
		}

		private void ComputersListScreen_GotFocus(object sender, EventArgs e)
		{
			// When the grid gains focus with rows but no selection, the first row is selected
			// before listeners are notified.
			if (_listScreen.DataGridView.RowCount > 0 && _listScreen.DataGridView.SelectedRowsCount == 0)
			{
				_listScreen.DataGridView.SelectRow(0);
			}

			if (_selectionChanged != null)
			{
				_selectionChanged();
			}
		}

		private void ComputerDataGridFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			if (_selectionChanged != null)
			{
				_selectionChanged();
			}
		}

		protected override void LoadData()
		{
			// Reuses the row-change handler, which ignores its arguments, only to fire
			// _selectionChanged once after loading.
			ComputerDataGridFocusedRowChanged(null, null);
		}

		public void AddComputer()
		{
			string newComputer;
			bool isDomain;
			using (var enterHostName = new FenlaVio.Dialogs.EnterNameDialog(GuiContext
				, ComputersScreen.AddingNewComputer
				, ComputersScreen.AddingNewComputerTooltip
				, ComputersScreen.AddingNewComputerPrompt
				, ComputersScreen.AddingNewComputerDomainLabel
				))
			{
				// Cancelling the dialog returns before any computer is added.
				if (enterHostName.ShowDialog(GuiContext.Form) != DialogResult.OK) return;
				newComputer = enterHostName.EnteredName;
				isDomain = enterHostName.IsDomain;
			}
            GuiContext.Tools.LogDebug($"[Computers (Manual)]: Adding new computer to server: Name ='{newComputer}', Group ='{_group.Name}', IsDomain={isDomain}");
            // The server call runs inside the wait dialog; the list is refreshed and listeners are
            // told about the group only after the dialog returns.
            WaitDialog.Show(Localization.Common.PleaseWait, (t) =>
			{
                GuiContext.Proxy.Executor.Execute(s => s.AddNewComputer(newComputer, isDomain, _group));
			}, GuiContext);
			_listScreen.Manager.PagingManager.RefreshList();
			if (_computerListChanged != null)
			{
				_computerListChanged(_group.ComputerGroupId);
			}
		}

		public void AddFromNetwork()
		{
			var foundComputers = new List<Computer>();
			// The lambda fills foundComputers; a Cancel result from the wait dialog abandons the
			// discovery.
			var result = WaitDialog.Show(Localization.Common.PleaseWait, _ =>
			{
				foundComputers.AddRange(GuiContext.Proxy.Executor.Execute(service => service.GetNewNetworkComputers()));
            }, GuiContext);

			if (result == DialogResult.Cancel) return;
			GuiContext.Tools.LogDebug("[Computers]: Get discovered computers from server, found " + foundComputers.Count);
			if (foundComputers.Any() == false)
			{
				GuiContext.ShowWarning(AddComputerControl.NotFoundComputers);
				return;
			}
			GuiContext.Tools.LogDebug("[Computers]: Computers are discovered " + foundComputers.Count);

			// Loads the computers that already exist, using the provider built for a null group,
			// so found computers can be compared with them.
			List<Computer> computers = Extensions.GetComputers(null)(GuiContext);
			GuiContext.Tools.LogDebug("[Computers]: Computers in db " + computers.Count);
			var newComputers = new List<Computer>();
			foreach (Computer foundComputer in foundComputers)
			{
				// Treats a found computer as already known when both Domain and HostName match,
				// ignoring case. For example, pc01 in domain corp matches an existing PC01 in CORP
				// and is skipped.
				Computer computer = computers.FirstOrDefault(entry => string.Equals(entry.Domain, foundComputer.Domain, StringComparison.InvariantCultureIgnoreCase) &&
					string.Equals(entry.HostName, foundComputer.HostName, StringComparison.InvariantCultureIgnoreCase));
				if (computer == null)
				{
					newComputers.Add(foundComputer);
					GuiContext.Tools.LogDebug("[Computers]: Add discovered computer " + foundComputer.HostName);
				}
				else
				{
					GuiContext.Tools.LogDebug("[Computers]: Computer already added to db " + computer.HostName);
				}
			}

			// The selection dialog lists only the discovered computers that are not yet known.
			var provider = (Func<IGuiContext, List<Computer>>)(c => newComputers);
			var comparer = Extensions.GetComparer<Computer>();
			var listScreen = new PagedListScreen<Computer>(GuiContext, provider, comparer, Extensions.BuildDomainComputerListScreen, null, null, true);
			var selectionDialog = new SelectionDialog<Computer>(listScreen, GuiContext.Tools.GetString(ComputersScreen.SelectDomainComputers), GuiContext.Tools) { IsResizable = true };
			if (selectionDialog.ShowDialog(GuiContext.Form) != DialogResult.OK) return;
			// An OK with nothing selected adds nothing.
			if (selectionDialog.SelectedItems == null || selectionDialog.SelectedItems.Count <= 0) return;

			List<Computer> selectedComputers = selectionDialog.SelectedItems.ToList();
			GuiContext.Tools.LogDebug("[Computers]: Computers are showed to user" + selectedComputers.Count);

			WaitDialog.Show(Localization.Common.PleaseWait, _ =>
			{
				// Writes the target group id onto the dialog's selected items before
				// selectedComputers is sent to AddComputers.
				selectionDialog.SelectedItems.ForEach(r => r.ComputerGroupId = _group.ComputerGroupId);
				GuiContext.Proxy.Executor.Execute(s => s.AddComputers(selectedComputers));
			}, GuiContext);
			_listScreen.Manager.RefreshList();

			if (_computerListChanged != null)
			{
				_computerListChanged(_group.ComputerGroupId);
			}
		}

		public void DeleteSelectedComputers()
		{
			String title = GuiContext.Tools.GetString(ComputersScreen.DeleteBoxTitle);
			String question = GuiContext.Tools.GetString(ComputersScreen.DeleteBoxQuestion);
			// The delete, refresh and list notification run only when the user confirms.
			if (MessageDialogHelper.AskUserAction(ScreenController.GuiContext, this, question, title))
			{
				GuiContext.Proxy.Executor.Execute(service => service.DeleteComputers(_listScreen.Manager.GetSelectedItems()));
				_listScreen.Manager.RefreshList();
				// Reads the focused index after the refresh and moves focus one row up from it.
				Focus(this._listScreen.DataGridView.GetFocusedDataSourceRowIndex());
				if (_computerListChanged != null)
				{
					_computerListChanged(_group.ComputerGroupId);
				}
			}
			// Fires even when the user declines, so listeners always re-read the selection.
			if (_selectionChanged != null)
			{
				_selectionChanged();
			}
		}

		protected override void OnClose()
		{
			base.OnClose();
			// Releases the panel registered in the constructor, after the base close logic has
			// run.
			ScreenDispatcher.GetInstance().Release(_plComputerList, GuiContext.FormContext);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout: the content panel fills this control, the list panel fills the content panel,
		/// and both are white and sized 800x700.
		/// </summary>
		private void InitializeComponent()
		{
			this._plComputersContentPanel = new Panel();
			this._plComputerList = new Panel();
			this._plComputersContentPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _plComputersContentPanel
			// 
			this._plComputersContentPanel.BackColor = Color.White;
			this._plComputersContentPanel.Controls.Add(this._plComputerList);
			this._plComputersContentPanel.Dock = DockStyle.Fill;
			this._plComputersContentPanel.Location = new Point(0, 0);
			this._plComputersContentPanel.Name = "_plComputersContentPanel";
			this._plComputersContentPanel.Size = new Size(800, 700);
			this._plComputersContentPanel.TabIndex = 11;
			// 
			// _plComputerList
			// 
			this._plComputerList.BackColor = Color.White;
			this._plComputerList.Dock = DockStyle.Fill;
			this._plComputerList.Location = new Point(0, 0);
			this._plComputerList.Name = "_plComputerList";
			this._plComputerList.Size = new Size(800, 700);
			this._plComputerList.TabIndex = 80;
			// 
			// ComputersListScreen
			// 
			this.Appearance.BackColor = Color.White;
			this.Appearance.Font = new Font("Segoe UI", 8F);
			this.Appearance.ForeColor = Color.FromArgb(64, 64, 64);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this._plComputersContentPanel);
			this.LookAndFeel.SkinName = "TorteTec";
			this.LookAndFeel.Style = LookAndFeelStyle.Skin;
			this.LookAndFeel.UseDefaultLookAndFeel = true;
			this.Margin = new Padding(3, 4, 3, 4);
			this.Name = "ComputersListScreen";
			this.Size = new Size(800, 700);
			this._plComputersContentPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
