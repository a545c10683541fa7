/*
 * Puts the shared grid control in the middle panel, with a filter-tile menu above it and
 * group-action buttons below, and passes the IDs of the selected computers to the deploy and scan
 * event subscribers. The constructor gets the grid, places it, publishes this screen through the
 * static Instance and then sends a Loaded message. UpdateButtons turns the current selection into
 * button and grid-menu states. The remaining methods open modal dialogs for computers, and Dispose
 * clears Instance.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Grid.Classes;
using DevExpress.Mvvm;
using FenlaVio.Screens.Common;
using FenlaVio.Workflow.Definitions;
using BranoMex.Entities.Db.System;
using BranoMex.Common.Extensions;
using FenlaVio.Screens.ForensicsLogFolder;
using FenlaVio.Grid.FilterControlClasses.Model;
using FenlaVio.Screens.Quarantine.View;
using FenlaVio.Screens.Quarantine.Service;
using FenlaVio.Screens.Quarantine.ViewModel;
using FenlaVio.Screens.ClientSettings.ViewEditResetSettings;
using FenlaVio.Screens.Workflows.Package;
using DevExpress.XtraEditors;
using FenlaVio.Controls;
using DevExpress.XtraGrid.Views.Base;
using System.Collections.Generic;
using System.ComponentModel;
using FenlaVio.Grid.FilterControlClasses.View;

namespace FenlaVio.Grid
{
	public partial class GridMainControl : Screen
	{
		/// <summary>
		/// Points to the most recently built screen; it is set in the constructor and reset to null
		/// in Dispose.
		/// </summary>
		public static GridMainControl Instance { get; private set; }

		private readonly GridControlClass _gridControlClass;

		public BindingList<GridComputer> GridComputers { get; } = new BindingList<GridComputer>();

		public event DeployStartEventHandler OnDeployStart;

		public event ScanStartEventHandler OnScanStart;

		public GridMainControl(ScreenController controller)
			: base(controller.GuiContext, controller)
		{
			// The grid is fetched before InitializeComponent, but it can only be added after that
			// call, because pMain is created there.
			_gridControlClass = GridControlClass.GetInstance(controller.GuiContext);
			InitializeComponent();

			pMain.Controls.Add(_gridControlClass);
			_gridControlClass.Dock = DockStyle.Fill;
			// Instance is assigned before the Loaded message goes out, so receivers of that
			// message can already reach this screen through Instance.
			Instance = this;

			_gridControlClass.GridView.ShowCustomizationForm += MyView_ShowCustomizationForm;
			Messenger.Default.Send(new MainGridMessage(this, MainGridMessageType.Loaded));
			
			bDeploy.Click += (sender, args) => Deploy();
			bScan.Click += (sender, args) => Scan();
		}

		private void MyView_ShowCustomizationForm(object sender, EventArgs e)
		{
			// Runs each time the grid view opens its customization form, and sets that form's
			// border effect.
			_gridControlClass.GridView.CustomizationForm.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Default;
		}

		public override Control FirstControl => _gridControlClass;

		private void GridMainControl_Load(object sender, EventArgs e)
		{
			LoadLanguage();
		}

		private void AddComputers_Click(object sender, EventArgs e)
		{
			// Builds a fresh context with this control's parent form and the calling thread's
			// synchronization context, and reuses the proxy and tools.
			var context = new GuiContext(GuiContext.Proxy, ParentForm, new FormContext(System.Threading.SynchronizationContext.Current), GuiContext.Tools);
			JobsViewDialog.ShowForm(new WizardDeployBuilder(), context);
		}

		protected override void LoadLanguage()
		{
			bDeploy.Text = GuiContext.Tools.GetString(FenlaVio.Localization.GridMainControl.Deploy);
			bScan.Text = GuiContext.Tools.GetString(FenlaVio.Localization.GridMainControl.Scan);
		}

		public void UpdateButtons()
		{
			int count = 0, managed = 0,  inactive = 0;
			// Each selected row is counted once; managed counts Connected rows and inactive counts
			// Offline rows, while any other status only raises count.
			foreach (var computer in _gridControlClass.GridView.GetSelectedRowsList())
			{
				var model = computer.GetModel();
				count++;
				switch (model.Connection)
				{
					case BranoMex.Entities.FriendlyProperties.ConnectionStatus.Offline:
						inactive++;
						break;
					case BranoMex.Entities.FriendlyProperties.ConnectionStatus.Connected:
						managed++;
						break;
				}
			}

			// Deploy needs a non-empty selection with no Connected (managed) or Offline (inactive)
			// clients; Scan needs every selected client Connected. Example: 3 selected, 2
			// Connected, 1 other gives Deploy off and Scan off.
			bDeploy.Enabled = count > 0 && managed == 0 && inactive == 0;
			bScan.Enabled = count > 0 && count == managed;
			// The same three counts drive the grid's context-menu items, so the buttons and the
			// menu follow the same selection.
			_gridControlClass.GridView.EnableMenuItems(count, managed, inactive);
		}

		public void Deploy()
		{
			// Takes the IDs of the selected rows at call time; an empty selection raises the event
			// with an empty array, and nothing happens when there are no subscribers.
			var ids = _gridControlClass.GridView.GetSelectedRowsList().Select(item => item.ID).ToArray();
			OnDeployStart?.Invoke(ids);
		}

		/// <summary>
		/// Lets callers start a deploy for given IDs without changing the grid selection.
		/// </summary>
		public void Deploy(params int[] computerIds)
		{
			OnDeployStart?.Invoke(computerIds);
		}

		public void Scan()
		{
			var ids = _gridControlClass.GridView.GetSelectedRowsList().Select(item => item.ID).ToArray();
			OnScanStart?.Invoke(ids);
		}

		public void Scan(params int[] computerIds)
		{
			OnScanStart?.Invoke(computerIds);
		}

		public void CreatePackages(List<Computer> computers)
		{
			using (var d = new ButtonlessDialog(context => new PackageScreen(GuiContext, computers), GuiContext,
				FenlaVio.Localization.PackageScreen.Title))
			{
				d.ShowDialog(GuiContext.Form);
			}
		}

		public void ManageQuarantine(Computer computer)
		{
			// The dialog service is created first so that it can be handed to the view model and
			// later given the dialog as its parent.
			var dialogService = new QuarantineDialogService(ScreenController.GuiContext);
			var viewModel = new QuarantineViewModel(ServiceContainer.Default.GetService<IQuarantineService>(), dialogService, computer);

			using (var d = new ButtonlessDialog(
				context => new QuarantineControl(ScreenController, viewModel),
				GuiContext,
				FenlaVio.Localization.QuarantineScreen.Title))
			{
				// ParentControl is set before ShowDialog, so dialogs opened by the view model
				// while this one is shown have a parent control.
				dialogService.ParentControl = d;
				d.ShowDialog(GuiContext.Form);
			}
		}

		public void ViewForensicsLog(Computer[] computers)
		{
			ForensicsLogViewModel viewModel = new ForensicsLogViewModel(GuiContext, ServiceContainer.Default.GetService<IForensicsLogService>(), computers);
			
			using (var d = new ButtonlessDialog(context => new ForensicsLogControl(ScreenController, viewModel), GuiContext,
				FenlaVio.Localization.ForensicsLogControl.Title, computers.ToUserFriendlyString(computer => ((Computer)computer).HostName)))
			{
				d.ShowDialog(GuiContext.Form);
			}
		}


		public void AddNewTileWithFilter(string columnName, ConditionType condition, string value)
		{
			// Forwards the filter to the menu control, which adds it as a new tile.
			fcMenu.AddNewTileWithFilter(columnName, condition, value);
		}

		public void ManageEditedSettings(Computer computer)
		{
			var viewModel =
				new EditedSettingsViewModel(ServiceContainer.Default.GetService<IEAMSettingsService>(), computer);

			using (var d = new ButtonlessDialog(
				context => new EditedSettingsScreen(ScreenController, viewModel),
				ScreenController.GuiContext,
				FenlaVio.Localization.EditedSettingsScreen.Title,
				computer))
			{
				if (d.ShowDialog(ScreenController.GuiContext.Form) == DialogResult.OK) return;
				var rowHandle = _gridControlClass.GridView.FocusedRowHandle;
				_gridControlClass.GridView.RefreshRow(rowHandle);
				_gridControlClass.GridView.LayoutChanged();
			}
		}


		//Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			// The flag makes repeated Dispose calls do nothing.
			if (_disposed) return;
			if (disposing)
			{
				GridComputers.Clear();
				_gridControlClass?.Dispose();
				components?.Dispose();
				// Clearing Instance stops the static property from returning a disposed screen.
				Instance = null;
			}
			base.Dispose(disposing);
			_disposed = true;
		}
	}
}
