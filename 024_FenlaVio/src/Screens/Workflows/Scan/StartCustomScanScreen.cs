/*
 * Runs a custom scan setup screen: the user picks folders and scan options for the selected
 * computers, then starts a scan task. The constructor builds the controls and loads the stored
 * custom scan parameters into a CustomScanViewModel. LoadData binds the check boxes, folder list,
 * path editor and Remove button to that view model, so its state always matches the screen. When
 * Scan is clicked, the view model's parameters are first saved to the application settings.
 * BuildArgumentList then reads them back from there. The resulting scan task is created, and then
 * executed, through GuiContext.
 */
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Tasks;
using BranoMex.Interop.Scan;
using BranoMex.Log;
using FenlaVio.Controls;
using FenlaVio.Dialogs;
using FenlaVio.Extensions;
using FenlaVio.Localization;
using FenlaVio.Screens.ClientSettings;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Model;
using FenlaVio.Workflow.Definitions;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FenlaVio.Screens.Workflows.Scan
{
	internal class StartCustomScanScreen : Screen
	{
		/// <summary>
		/// Single source of the screen's scan options and folder list. The bindings, button
		/// handlers and key handler all read or change it, and Scan_Click saves its parameters.
		/// </summary>
		private readonly CustomScanViewModel customScanViewModel;

		/// <summary>
		/// Workflow whose Options.Targets supplies the computers and computer groups that the scan
		/// is sent to.
		/// </summary>
		private readonly Workflow.Definitions.Scan _workflow;

		private Panel pMain;

		private CustomButton btnBack;

		private LabelControl tbComputersNumber;

		private PictureBox pbHelpComputers;

		private LabelControl lbSelComputersCount;

		private CustomButton btnScan;

		private LabelControl lblHeaderText;

		private LabelControl lblCustomScanDescription;

		private LayoutControl lcMain;

		private LayoutControlGroup layoutControlGroup1;

		private LayoutControlItem lciTitle;

		private LayoutControlItem lciDescription;

		private LayoutControlItem lciN;

		private LayoutControlItem lciNumber;

		private LayoutControlItem lciHelp;

		private LayoutControlItem lciScan;

		private LayoutControlItem lciBack;

		private CustomButton bSaveSettings;

		private CustomButton bLoadSettings;

		private PanelControl pcList;

		private ListBoxControl lbScanFolders;

		private CheckEdit cheDirectDiskAccess;

		private LabelControl lblConfigureExtFilter;

		private CheckEdit cheExtFilter;

		private CheckEdit cheMalwareTraces;

		private LabelControl lcScanSettings;

		private CheckEdit cheNtfsStreams;

		private CheckEdit cheArchives;

		private CheckEdit chePups;

		private CheckEdit cheActiveMalware;

		private LabelControl lcScanObjects;

		private CheckEdit cheActiveRootkits;

		private CustomButton bRemovePath;

		private CustomButton bAddPath;

		private LayoutControlItem lciLoad;

		private LayoutControlItem lciSave;

		private LayoutControlItem lciScanTraces;

		private LayoutControlItem lciDirectDiskAccess;

		private LayoutControlItem lciFileExtensionFilter;

		private LayoutControlItem lciScanNTFS;

		private LayoutControlItem lciScanMalware;

		private LayoutControlItem lciScanRootkits;

		private LayoutControlItem lciScanArchives;

		private LayoutControlItem lciDetectPUPs;

		private LayoutControlItem lciScanObjects;

		private LayoutControlItem lciScanSettings;

		private LayoutControlItem lciConfigure;

		private LayoutControlItem lciRemove;

		private LayoutControlItem lciAdd;

		private LayoutControlItem lciList;

		private EmptySpaceItem esi;

		private DXValidationProvider dxValidationProvider;

		private ToolTipController ttController;

		private ButtonEdit beScanPath;

		private LayoutControlItem lciFolderPath;

		private CheckEdit cheScanMailArchives;

		private LayoutControlItem lciScanMailArchives;

		public override Control FirstControl => btnBack;

		/// <summary>
		/// Container for the validation provider and tooltip controller created in
		/// InitializeComponent. Dispose releases it.
		/// </summary>
		private IContainer components = null;

		public StartCustomScanScreen(Workflow.Definitions.Scan workflow, ScreenController screenController)
			: base(screenController.GuiContext)
		{
			Contract.NotNull(new { workflow, screenController });
			// Must run before the view model is built, because beScanPath and dxValidationProvider
			// are only created here and are passed to the view model.
			InitializeComponent();
			ScreenController = screenController;
			_workflow = workflow;
			customScanViewModel = new CustomScanViewModel(base.GuiContext, ApplicationScanSettings.GetCustomScanParameters(base.GuiContext), beScanPath, dxValidationProvider);
			// Shows only the count of individual computers. Groups are not counted, so 3 computers
			// plus 2 groups displays "3".
			tbComputersNumber.Text = workflow.Options.Targets.Computers.Count.ToString();
			// Attached to the path editor. The provider is set to Manual validation mode, so this
			// rule is checked only when validation is requested explicitly.
			PathValidationRule pathValidationRule = new PathValidationRule
			{
				ErrorText = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.SelectFolderScanError),
				ErrorType = ErrorType.Critical
			};
			dxValidationProvider.SetValidationRule(beScanPath, pathValidationRule);
			SetBestSize(800, 715);
		}

		/// <summary>
		/// Replaces the designer's English captions with localized strings, including the help
		/// icon's tooltip.
		/// </summary>
		protected override void LoadLanguage()
		{
			lblHeaderText.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.Header);
			lblCustomScanDescription.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.Description);
			btnScan.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.Scan);
			btnBack.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.Back);
			ttController.SetToolTip(pbHelpComputers, base.GuiContext.Tools.GetString(Localization.CustomScanScreen.NumberSelectedComputersToolTip));
			lbSelComputersCount.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.NrOfSelectedComputers);
			bAddPath.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.AddFolder);
			bRemovePath.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.RemoveFolder);
			cheActiveRootkits.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.ActiveRootkits);
			cheActiveMalware.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.ActiveMalware);
			cheMalwareTraces.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.MalwareTraces);
			bSaveSettings.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.SaveSettings);
			bLoadSettings.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.LoadSettings);
			chePups.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.DetectPups);
			cheArchives.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.ScanCompressedArchives);
			cheScanMailArchives.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.ScanMailArchives);
			cheNtfsStreams.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.ScanNtfsStreams);
			cheExtFilter.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.UseExtFilter);
			lblConfigureExtFilter.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.ConfigureFileFilter);
			cheDirectDiskAccess.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.UseDirectDiskAccess);
			lcScanSettings.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.ScanSettings);
			lcScanObjects.Text = base.GuiContext.Tools.GetString(Localization.CustomScanScreen.ScanObjects);
		}

		/// <summary>
		/// Binds the control's Checked property to the named view-model property, with formatting
		/// on. Because the mode is OnPropertyChanged, every click reaches the view model at once.
		/// The property name is a plain string, so renaming the view-model property breaks the
		/// binding without a compile error.
		/// </summary>
		private void AddDataBindingsForCheckEdit(IBindableComponent checkEdit, string propertyName)
		{
			checkEdit.AddDataBindings("Checked", customScanViewModel, propertyName, true, DataSourceUpdateMode.OnPropertyChanged);
		}

		/// <summary>
		/// The folder list takes ScanPaths as its DataSource, and the Remove button's Enabled state
		/// follows RemoveButtonEnabled. Changes to either in the view model update the controls.
		/// </summary>
		protected override void LoadData()
		{
			AddDataBindingsForCheckEdit(cheActiveRootkits, "ScanActiveRootkits");
			AddDataBindingsForCheckEdit(cheActiveMalware, "ScanActiveMalware");
			AddDataBindingsForCheckEdit(cheMalwareTraces, "ScanMalwareTraces");
			AddDataBindingsForCheckEdit(chePups, "DetectPUPs");
			AddDataBindingsForCheckEdit(cheArchives, "ScanCompressedArchives");
			AddDataBindingsForCheckEdit(cheScanMailArchives, "ScanMailArchives");
			AddDataBindingsForCheckEdit(cheNtfsStreams, "ScanNtfsDateStreams");
			AddDataBindingsForCheckEdit(cheExtFilter, "UseFileExtensionFilter");
			AddDataBindingsForCheckEdit(cheDirectDiskAccess, "UseDirectDiskAccess");
			lbScanFolders.AddDataBindings("DataSource", customScanViewModel, "ScanPaths", true, DataSourceUpdateMode.OnPropertyChanged);
			bRemovePath.AddDataBindings("Enabled", customScanViewModel, "RemoveButtonEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
			beScanPath.AddDataBindings("Text", customScanViewModel, "ScanPath", true, DataSourceUpdateMode.OnPropertyChanged);
		}

		/// <summary>
		/// Builds the seven task arguments. The serialized scan settings, infection action and
		/// shutdown flag come from the application settings, not from the view model. This is why
		/// Scan_Click saves the view model's parameters before calling this method. The exclude and
		/// include lists are always empty strings, and the alert argument carries
		/// DetectionFilter.DummyValue.
		/// </summary>
		private List<OperationArgumentValue> BuildArgumentList(ScanPreset scanPreset)
		{
			return new List<OperationArgumentValue>
			{
				new OperationArgumentValue
				{
					OperationArgumentId = OperationArgument.Scan.Alert.OperationArgumentId,
					Value = DetectionFilter.DummyValue.ToString()
				},
				new OperationArgumentValue
				{
					OperationArgumentId = OperationArgument.Scan.ScanPreset.OperationArgumentId,
					Value = scanPreset.ToString()
				},
				new OperationArgumentValue
				{
					OperationArgumentId = OperationArgument.Scan.ScanSettings.OperationArgumentId,
					Value = ApplicationScanSettings.GetCustomScanParameters(GuiContext).Serialize()
				},
				new OperationArgumentValue
				{
					OperationArgumentId = OperationArgument.Scan.ExcludeList.OperationArgumentId,
					Value = string.Empty
				},
				new OperationArgumentValue
				{
					OperationArgumentId = OperationArgument.Scan.IncludeList.OperationArgumentId,
					Value = string.Empty
				},
				new OperationArgumentValue
				{
					OperationArgumentId = OperationArgument.Scan.InfectScanAction.OperationArgumentId,
					Value = ApplicationScanSettings.GetScanInfectionScanAction(GuiContext).ToString()
				},
				new OperationArgumentValue
				{
					OperationArgumentId = OperationArgument.Scan.ShutdownComputer.OperationArgumentId,
					Value = ApplicationScanSettings.GetShutdownComputer(GuiContext).ToString()
				}
			};
		}

		private void Back_Click(object sender, EventArgs e)
		{
			ScreenController.Back();
		}

		/// <summary>
		/// Order matters: the save on the first line makes BuildArgumentList serialize the options
		/// currently on screen rather than the previously stored ones.
		/// </summary>
		private void Scan_Click(object sender, EventArgs e)
		{
			ApplicationScanSettings.SaveCustomScanParameters(GuiContext, customScanViewModel.GetCustomScanParameters());
			RemoteTaskTargets targets = _workflow.Options.Targets;
			ScanTaskArguments scanTaskArguments = new ScanTaskArguments(Operation.Scan, BuildArgumentList(ScanPreset.CustomScan));
			// Only the Computers and ComputerGroups of the workflow targets are copied into the
			// task arguments.
			scanTaskArguments.Targets.Computers = targets.Computers;
			scanTaskArguments.Targets.ComputerGroups = targets.ComputerGroups;
			ScanTaskArguments t = scanTaskArguments;
			// RunTask calls CreateScanTask with the arguments under the StartingScan text. The
			// Task it produces is then wrapped in RunScanTaskArguments and passed to
			// ExecuteScanTask through the proxy's executor.
			GuiContext.RunTask((IEnterpriseService s) => s.CreateScanTask(t), ScreenController, global::FenlaVio.Localization.ScanScreen.StartingScan, (BranoMex.Entities.Db.System.Task task) => GuiContext.Proxy.Executor.Execute((IEnterpriseService s) => s.ExecuteScanTask(new RunScanTaskArguments(task))));
		}

		private void FolderPath_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			customScanViewModel.BrowseScanPath();
		}

		private void AddFolder_ButtonClick(object sender, EventArgs e)
		{
			customScanViewModel.ProceesAddScanPath();
		}

		private void RemoveFolder_ButtonClick(object sender, EventArgs e)
		{
			// The list allows extended multi-selection, so every selected path is removed in one
			// call. If nothing is selected, an empty list is passed.
			customScanViewModel.RemoveScanPaths(lbScanFolders.SelectedItems.Cast<string>().ToList());
		}

		private void ConfigureExtFilter_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
		{
			// The dialog hosts the file extension screen. Only on OK is the filter reloaded from
			// the application settings into the view model; on Cancel the view model stays as it
			// was. The using block disposes the dialog either way.
			using (OkCancelDialog okCancelDialog = new OkCancelDialog(context => new ScanFileExtensionScreen(context), GuiContext, ScanFileExtScreen.Title))
			{
				if (okCancelDialog.ShowDialog(GuiContext.Form) == DialogResult.OK)
				{
					customScanViewModel.SetupScanFileFilter(ApplicationScanSettings.GetScanFileExtensionFilter(GuiContext));
				}
			}
		}

		private void SaveSettings_Click(object sender, EventArgs e)
		{
			customScanViewModel.SaveSettings();
		}

		private void LoadSettings_Click(object sender, EventArgs e)
		{
			customScanViewModel.LoadSettings();
		}

		private void AddingPath_KeyDown(object sender, KeyEventArgs e)
		{
			// Lets the base key handling see the key before Enter or Escape is acted on here.
			OnKeyDown(e);
			switch (e.KeyCode)
			{
			case Keys.Return:
				// Enter adds the text currently typed in the path editor. The view model decides
				// what to do with an empty or invalid path.
				customScanViewModel.AddScanPath(beScanPath.Text);
				break;
			case Keys.Escape:
				// The error icon is cleared before the path text. Otherwise a validation error
				// could stay on an editor that has just been emptied.
				dxValidationProvider.RemoveControlError(beScanPath);
				customScanViewModel.ClearScanPath();
				break;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Always runs, even when there is no components container to release.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and their layout. Each visible control sits inside a
		/// LayoutControlItem in layoutControlGroup1, so adding a control means registering it both
		/// in lcMain.Controls and in the group's Items. The editor's ellipsis button raises
		/// FolderPath_ButtonClick and its KeyDown goes to AddingPath_KeyDown. The editor has
		/// CausesValidation off, so moving focus away does not trigger the screen's validation. The
		/// BeginInit and EndInit calls, and the SuspendLayout and ResumeLayout calls, must stay
		/// paired so that layout runs once, after every property has been set.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SerializableAppearanceObject appearanceObject = new DevExpress.Utils.SerializableAppearanceObject();
			this.pMain = new System.Windows.Forms.Panel();
			this.lcMain = new DevExpress.XtraLayout.LayoutControl();
			this.beScanPath = new DevExpress.XtraEditors.ButtonEdit();
			this.pcList = new DevExpress.XtraEditors.PanelControl();
			this.lbScanFolders = new DevExpress.XtraEditors.ListBoxControl();
			this.btnBack = new FenlaVio.Controls.CustomButton();
			this.lcScanSettings = new DevExpress.XtraEditors.LabelControl();
			this.bAddPath = new FenlaVio.Controls.CustomButton();
			this.bRemovePath = new FenlaVio.Controls.CustomButton();
			this.lblConfigureExtFilter = new DevExpress.XtraEditors.LabelControl();
			this.lcScanObjects = new DevExpress.XtraEditors.LabelControl();
			this.chePups = new DevExpress.XtraEditors.CheckEdit();
			this.cheDirectDiskAccess = new DevExpress.XtraEditors.CheckEdit();
			this.cheExtFilter = new DevExpress.XtraEditors.CheckEdit();
			this.cheArchives = new DevExpress.XtraEditors.CheckEdit();
			this.cheNtfsStreams = new DevExpress.XtraEditors.CheckEdit();
			this.bSaveSettings = new FenlaVio.Controls.CustomButton();
			this.cheActiveMalware = new DevExpress.XtraEditors.CheckEdit();
			this.cheActiveRootkits = new DevExpress.XtraEditors.CheckEdit();
			this.bLoadSettings = new FenlaVio.Controls.CustomButton();
			this.btnScan = new FenlaVio.Controls.CustomButton();
			this.cheMalwareTraces = new DevExpress.XtraEditors.CheckEdit();
			this.tbComputersNumber = new DevExpress.XtraEditors.LabelControl();
			this.pbHelpComputers = new System.Windows.Forms.PictureBox();
			this.lblHeaderText = new DevExpress.XtraEditors.LabelControl();
			this.lbSelComputersCount = new DevExpress.XtraEditors.LabelControl();
			this.lblCustomScanDescription = new DevExpress.XtraEditors.LabelControl();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lciTitle = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciDescription = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciBack = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciLoad = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciSave = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciScan = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciRemove = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciAdd = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciList = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciScanObjects = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciScanSettings = new DevExpress.XtraLayout.LayoutControlItem();
			this.esi = new DevExpress.XtraLayout.EmptySpaceItem();
			this.lciScanRootkits = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciDetectPUPs = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciScanArchives = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciScanNTFS = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciScanMalware = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciScanTraces = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciFileExtensionFilter = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciDirectDiskAccess = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciN = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciNumber = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciHelp = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciFolderPath = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciConfigure = new DevExpress.XtraLayout.LayoutControlItem();
			this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
			this.ttController = new DevExpress.Utils.ToolTipController(this.components);
			this.cheScanMailArchives = new DevExpress.XtraEditors.CheckEdit();
			this.lciScanMailArchives = new DevExpress.XtraLayout.LayoutControlItem();
			this.pMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lcMain)).BeginInit();
			this.lcMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.beScanPath.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pcList)).BeginInit();
			this.pcList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lbScanFolders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chePups.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cheDirectDiskAccess.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cheExtFilter.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cheArchives.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cheNtfsStreams.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cheActiveMalware.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cheActiveRootkits.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cheMalwareTraces.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbHelpComputers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciBack)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciLoad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciRemove)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciAdd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScanObjects)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScanSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.esi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScanRootkits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDetectPUPs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScanArchives)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScanNTFS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScanMalware)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScanTraces)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciFileExtensionFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDirectDiskAccess)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciN)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciHelp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciFolderPath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciConfigure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cheScanMailArchives.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScanMailArchives)).BeginInit();
			this.SuspendLayout();
			// 
			// pMain
			// 
			this.pMain.Controls.Add(this.lcMain);
			this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pMain.ForeColor = System.Drawing.Color.FromArgb(0, 134, 198);
			this.pMain.Location = new System.Drawing.Point(0, 0);
			this.pMain.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
			this.pMain.Name = "pMain";
			this.pMain.Size = new System.Drawing.Size(771, 640);
			this.pMain.TabIndex = 0;
			// 
			// lcMain
			// 
			this.lcMain.Controls.Add(this.cheScanMailArchives);
			this.lcMain.Controls.Add(this.beScanPath);
			this.lcMain.Controls.Add(this.pcList);
			this.lcMain.Controls.Add(this.btnBack);
			this.lcMain.Controls.Add(this.lcScanSettings);
			this.lcMain.Controls.Add(this.bAddPath);
			this.lcMain.Controls.Add(this.bRemovePath);
			this.lcMain.Controls.Add(this.lblConfigureExtFilter);
			this.lcMain.Controls.Add(this.lcScanObjects);
			this.lcMain.Controls.Add(this.chePups);
			this.lcMain.Controls.Add(this.cheDirectDiskAccess);
			this.lcMain.Controls.Add(this.cheExtFilter);
			this.lcMain.Controls.Add(this.cheArchives);
			this.lcMain.Controls.Add(this.cheNtfsStreams);
			this.lcMain.Controls.Add(this.bSaveSettings);
			this.lcMain.Controls.Add(this.cheActiveMalware);
			this.lcMain.Controls.Add(this.cheActiveRootkits);
			this.lcMain.Controls.Add(this.bLoadSettings);
			this.lcMain.Controls.Add(this.btnScan);
			this.lcMain.Controls.Add(this.cheMalwareTraces);
			this.lcMain.Controls.Add(this.tbComputersNumber);
			this.lcMain.Controls.Add(this.pbHelpComputers);
			this.lcMain.Controls.Add(this.lblHeaderText);
			this.lcMain.Controls.Add(this.lbSelComputersCount);
			this.lcMain.Controls.Add(this.lblCustomScanDescription);
			this.lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lcMain.Location = new System.Drawing.Point(0, 0);
			this.lcMain.Name = "lcMain";
			this.lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(852, 408, 482, 497);
			this.lcMain.Root = this.layoutControlGroup1;
			this.lcMain.Size = new System.Drawing.Size(771, 640);
			this.lcMain.TabIndex = 46;
			this.lcMain.Text = "layoutControl1";
			// 
			// beScanPath
			// 
			this.beScanPath.CausesValidation = false;
			this.beScanPath.Location = new System.Drawing.Point(10, 92);
			this.beScanPath.MinimumSize = new System.Drawing.Size(0, 34);
			this.beScanPath.Name = "beScanPath";
			this.beScanPath.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.beScanPath.Properties.Appearance.Options.UseFont = true;
			this.beScanPath.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.beScanPath.Properties.AppearanceFocused.Options.UseFont = true;
			this.beScanPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", 30, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), appearanceObject, "", null, null, true)});
			this.beScanPath.Size = new System.Drawing.Size(601, 34);
			this.beScanPath.StyleController = this.lcMain;
			this.beScanPath.TabIndex = 50;
			this.beScanPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.FolderPath_ButtonClick);
			this.beScanPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddingPath_KeyDown);
			// 
			// pcList
			// 
			this.pcList.Appearance.BackColor = System.Drawing.Color.FromArgb(3, 133, 198);
			this.pcList.Appearance.Options.UseBackColor = true;
			this.pcList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pcList.Controls.Add(this.lbScanFolders);
			this.pcList.Location = new System.Drawing.Point(10, 146);
			this.pcList.MinimumSize = new System.Drawing.Size(0, 150);
			this.pcList.Name = "pcList";
			this.pcList.Padding = new System.Windows.Forms.Padding(1);
			this.pcList.Size = new System.Drawing.Size(601, 150);
			this.pcList.TabIndex = 49;
			// 
			// lbScanFolders
			// 
			this.lbScanFolders.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.lbScanFolders.Appearance.Options.UseFont = true;
			this.lbScanFolders.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lbScanFolders.Cursor = System.Windows.Forms.Cursors.Default;
			this.lbScanFolders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbScanFolders.Location = new System.Drawing.Point(1, 1);
			this.lbScanFolders.Name = "lbScanFolders";
			this.lbScanFolders.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbScanFolders.Size = new System.Drawing.Size(599, 148);
			this.lbScanFolders.TabIndex = 43;
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnBack.Appearance.Options.UseFont = true;
			this.btnBack.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
			this.btnBack.Location = new System.Drawing.Point(481, 566);
			this.btnBack.MaximumSize = new System.Drawing.Size(130, 34);
			this.btnBack.MinimumSize = new System.Drawing.Size(130, 34);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(130, 34);
			this.btnBack.StyleController = this.lcMain;
			this.btnBack.TabIndex = 5;
			this.btnBack.Text = "Back";
			this.btnBack.Click += new System.EventHandler(this.Back_Click);
			// 
			// lcScanSettings
			// 
			this.lcScanSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
			this.lcScanSettings.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.lcScanSettings.Appearance.Options.UseFont = true;
			this.lcScanSettings.Appearance.Options.UseForeColor = true;
			this.lcScanSettings.Location = new System.Drawing.Point(294, 316);
			this.lcScanSettings.Name = "lcScanSettings";
			this.lcScanSettings.Size = new System.Drawing.Size(102, 23);
			this.lcScanSettings.StyleController = this.lcMain;
			this.lcScanSettings.TabIndex = 4;
			this.lcScanSettings.Text = "Scan Settings";
			// 
			// bAddPath
			// 
			this.bAddPath.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.bAddPath.Appearance.Options.UseFont = true;
			this.bAddPath.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
			this.bAddPath.Location = new System.Drawing.Point(631, 92);
			this.bAddPath.MaximumSize = new System.Drawing.Size(130, 34);
			this.bAddPath.MinimumSize = new System.Drawing.Size(130, 34);
			this.bAddPath.Name = "bAddPath";
			this.bAddPath.Size = new System.Drawing.Size(130, 34);
			this.bAddPath.StyleController = this.lcMain;
			this.bAddPath.TabIndex = 45;
			this.bAddPath.Text = "Add folder";
			this.bAddPath.Click += new System.EventHandler(this.AddFolder_ButtonClick);
			// 
			// bRemovePath
			// 
			this.bRemovePath.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.bRemovePath.Appearance.Options.UseFont = true;
			this.bRemovePath.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
			this.bRemovePath.Location = new System.Drawing.Point(631, 146);
			this.bRemovePath.MaximumSize = new System.Drawing.Size(130, 34);
			this.bRemovePath.MinimumSize = new System.Drawing.Size(130, 34);
			this.bRemovePath.Name = "bRemovePath";
			this.bRemovePath.Size = new System.Drawing.Size(130, 34);
			this.bRemovePath.StyleController = this.lcMain;
			this.bRemovePath.TabIndex = 44;
			this.bRemovePath.Text = "Remove folder";
			this.bRemovePath.Click += new System.EventHandler(this.RemoveFolder_ButtonClick);
			// 
			// lblConfigureExtFilter
			// 
			this.lblConfigureExtFilter.AllowHtmlString = true;
			this.lblConfigureExtFilter.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.lblConfigureExtFilter.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.lblConfigureExtFilter.Appearance.Options.UseFont = true;
			this.lblConfigureExtFilter.Appearance.Options.UseForeColor = true;
			this.lblConfigureExtFilter.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblConfigureExtFilter.Location = new System.Drawing.Point(473, 459);
			this.lblConfigureExtFilter.Name = "lblConfigureExtFilter";
			this.lblConfigureExtFilter.Size = new System.Drawing.Size(73, 19);
			this.lblConfigureExtFilter.StyleController = this.lcMain;
			this.lblConfigureExtFilter.TabIndex = 10;
			this.lblConfigureExtFilter.Text = "[ configure ]";
			this.lblConfigureExtFilter.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.ConfigureExtFilter_HyperlinkClick);
			// 
			// lcScanObjects
			// 
			this.lcScanObjects.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
			this.lcScanObjects.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.lcScanObjects.Appearance.Options.UseFont = true;
			this.lcScanObjects.Appearance.Options.UseForeColor = true;
			this.lcScanObjects.Location = new System.Drawing.Point(10, 316);
			this.lcScanObjects.Name = "lcScanObjects";
			this.lcScanObjects.Size = new System.Drawing.Size(98, 23);
			this.lcScanObjects.StyleController = this.lcMain;
			this.lcScanObjects.TabIndex = 3;
			this.lcScanObjects.Text = "Scan Objects";
			// 
			// chePups
			// 
			this.chePups.AutoSizeInLayoutControl = true;
			this.chePups.Location = new System.Drawing.Point(294, 351);
			this.chePups.Name = "chePups";
			this.chePups.Properties.AllowFocused = false;
			this.chePups.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.chePups.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.chePups.Properties.Appearance.Options.UseFont = true;
			this.chePups.Properties.Appearance.Options.UseForeColor = true;
			this.chePups.Properties.AutoWidth = true;
			this.chePups.Properties.Caption = "Detect Potentially Unwanted Programs (PUPs)";
			this.chePups.Size = new System.Drawing.Size(304, 23);
			this.chePups.StyleController = this.lcMain;
			this.chePups.TabIndex = 7;
			// 
			// cheDirectDiskAccess
			// 
			this.cheDirectDiskAccess.AutoSizeInLayoutControl = true;
			this.cheDirectDiskAccess.Location = new System.Drawing.Point(294, 486);
			this.cheDirectDiskAccess.Name = "cheDirectDiskAccess";
			this.cheDirectDiskAccess.Properties.AllowFocused = false;
			this.cheDirectDiskAccess.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.cheDirectDiskAccess.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.cheDirectDiskAccess.Properties.Appearance.Options.UseFont = true;
			this.cheDirectDiskAccess.Properties.Appearance.Options.UseForeColor = true;
			this.cheDirectDiskAccess.Properties.AutoWidth = true;
			this.cheDirectDiskAccess.Properties.Caption = "Use direct disk access";
			this.cheDirectDiskAccess.Size = new System.Drawing.Size(153, 23);
			this.cheDirectDiskAccess.StyleController = this.lcMain;
			this.cheDirectDiskAccess.TabIndex = 9;
			// 
			// cheExtFilter
			// 
			this.cheExtFilter.AutoSizeInLayoutControl = true;
			this.cheExtFilter.Location = new System.Drawing.Point(294, 459);
			this.cheExtFilter.Name = "cheExtFilter";
			this.cheExtFilter.Properties.AllowFocused = false;
			this.cheExtFilter.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.cheExtFilter.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.cheExtFilter.Properties.Appearance.Options.UseFont = true;
			this.cheExtFilter.Properties.Appearance.Options.UseForeColor = true;
			this.cheExtFilter.Properties.AutoWidth = true;
			this.cheExtFilter.Properties.Caption = "Use file extension filter";
			this.cheExtFilter.Size = new System.Drawing.Size(159, 23);
			this.cheExtFilter.StyleController = this.lcMain;
			this.cheExtFilter.TabIndex = 8;
			// 
			// cheArchives
			// 
			this.cheArchives.AutoSizeInLayoutControl = true;
			this.cheArchives.Location = new System.Drawing.Point(294, 378);
			this.cheArchives.Name = "cheArchives";
			this.cheArchives.Properties.AllowFocused = false;
			this.cheArchives.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.cheArchives.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.cheArchives.Properties.Appearance.Options.UseFont = true;
			this.cheArchives.Properties.Appearance.Options.UseForeColor = true;
			this.cheArchives.Properties.AutoWidth = true;
			this.cheArchives.Properties.Caption = "Scan in compressed archives (zip, rar, cab)";
			this.cheArchives.Size = new System.Drawing.Size(276, 23);
			this.cheArchives.StyleController = this.lcMain;
			this.cheArchives.TabIndex = 6;
			// 
			// cheNtfsStreams
			// 
			this.cheNtfsStreams.AutoSizeInLayoutControl = true;
			this.cheNtfsStreams.Location = new System.Drawing.Point(294, 432);
			this.cheNtfsStreams.Name = "cheNtfsStreams";
			this.cheNtfsStreams.Properties.AllowFocused = false;
			this.cheNtfsStreams.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.cheNtfsStreams.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.cheNtfsStreams.Properties.Appearance.Options.UseFont = true;
			this.cheNtfsStreams.Properties.Appearance.Options.UseForeColor = true;
			this.cheNtfsStreams.Properties.AutoWidth = true;
			this.cheNtfsStreams.Properties.Caption = "Scan in NTFS Alternate Data Streams";
			this.cheNtfsStreams.Size = new System.Drawing.Size(246, 23);
			this.cheNtfsStreams.StyleController = this.lcMain;
			this.cheNtfsStreams.TabIndex = 5;
			// 
			// bSaveSettings
			// 
			this.bSaveSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.bSaveSettings.Appearance.Options.UseFont = true;
			this.bSaveSettings.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
			this.bSaveSettings.Location = new System.Drawing.Point(10, 566);
			this.bSaveSettings.MaximumSize = new System.Drawing.Size(130, 34);
			this.bSaveSettings.MinimumSize = new System.Drawing.Size(130, 34);
			this.bSaveSettings.Name = "bSaveSettings";
			this.bSaveSettings.Size = new System.Drawing.Size(130, 34);
			this.bSaveSettings.StyleController = this.lcMain;
			this.bSaveSettings.TabIndex = 47;
			this.bSaveSettings.Text = "Save settings";
			this.bSaveSettings.Click += new System.EventHandler(this.SaveSettings_Click);
			// 
			// cheActiveMalware
			// 
			this.cheActiveMalware.AutoSizeInLayoutControl = true;
			this.cheActiveMalware.Location = new System.Drawing.Point(10, 378);
			this.cheActiveMalware.Name = "cheActiveMalware";
			this.cheActiveMalware.Properties.AllowFocused = false;
			this.cheActiveMalware.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.cheActiveMalware.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.cheActiveMalware.Properties.Appearance.Options.UseFont = true;
			this.cheActiveMalware.Properties.Appearance.Options.UseForeColor = true;
			this.cheActiveMalware.Properties.AutoWidth = true;
			this.cheActiveMalware.Properties.Caption = "Scan memory for active Malware";
			this.cheActiveMalware.Size = new System.Drawing.Size(221, 23);
			this.cheActiveMalware.StyleController = this.lcMain;
			this.cheActiveMalware.TabIndex = 1;
			// 
			// cheActiveRootkits
			// 
			this.cheActiveRootkits.AutoSizeInLayoutControl = true;
			this.cheActiveRootkits.Location = new System.Drawing.Point(10, 351);
			this.cheActiveRootkits.Name = "cheActiveRootkits";
			this.cheActiveRootkits.Properties.AllowFocused = false;
			this.cheActiveRootkits.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.cheActiveRootkits.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.cheActiveRootkits.Properties.Appearance.Options.UseFont = true;
			this.cheActiveRootkits.Properties.Appearance.Options.UseForeColor = true;
			this.cheActiveRootkits.Properties.AutoWidth = true;
			this.cheActiveRootkits.Properties.Caption = "Scan for active Rootkits";
			this.cheActiveRootkits.Size = new System.Drawing.Size(164, 23);
			this.cheActiveRootkits.StyleController = this.lcMain;
			this.cheActiveRootkits.TabIndex = 0;
			// 
			// bLoadSettings
			// 
			this.bLoadSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.bLoadSettings.Appearance.Options.UseFont = true;
			this.bLoadSettings.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
			this.bLoadSettings.Location = new System.Drawing.Point(160, 566);
			this.bLoadSettings.MaximumSize = new System.Drawing.Size(130, 34);
			this.bLoadSettings.MinimumSize = new System.Drawing.Size(130, 34);
			this.bLoadSettings.Name = "bLoadSettings";
			this.bLoadSettings.Size = new System.Drawing.Size(130, 34);
			this.bLoadSettings.StyleController = this.lcMain;
			this.bLoadSettings.TabIndex = 46;
			this.bLoadSettings.Text = "Load settings";
			this.bLoadSettings.Click += new System.EventHandler(this.LoadSettings_Click);
			// 
			// btnScan
			// 
			this.btnScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnScan.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnScan.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnScan.Appearance.Options.UseFont = true;
			this.btnScan.Appearance.Options.UseForeColor = true;
			this.btnScan.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
			this.btnScan.AppearanceDisabled.Options.UseForeColor = true;
			this.btnScan.AppearanceHovered.ForeColor = System.Drawing.Color.White;
			this.btnScan.AppearanceHovered.Options.UseForeColor = true;
			this.btnScan.AppearancePressed.ForeColor = System.Drawing.Color.White;
			this.btnScan.AppearancePressed.Options.UseForeColor = true;
			this.btnScan.Location = new System.Drawing.Point(631, 566);
			this.btnScan.MaximumSize = new System.Drawing.Size(130, 34);
			this.btnScan.MinimumSize = new System.Drawing.Size(130, 34);
			this.btnScan.Name = "btnScan";
			this.btnScan.Size = new System.Drawing.Size(130, 34);
			this.btnScan.StyleController = this.lcMain;
			this.btnScan.TabIndex = 4;
			this.btnScan.Text = "Scan";
			this.btnScan.Click += new System.EventHandler(this.Scan_Click);
			// 
			// cheMalwareTraces
			// 
			this.cheMalwareTraces.AutoSizeInLayoutControl = true;
			this.cheMalwareTraces.Location = new System.Drawing.Point(10, 405);
			this.cheMalwareTraces.Name = "cheMalwareTraces";
			this.cheMalwareTraces.Properties.AllowFocused = false;
			this.cheMalwareTraces.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.cheMalwareTraces.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.cheMalwareTraces.Properties.Appearance.Options.UseFont = true;
			this.cheMalwareTraces.Properties.Appearance.Options.UseForeColor = true;
			this.cheMalwareTraces.Properties.AutoWidth = true;
			this.cheMalwareTraces.Properties.Caption = "Scan for Malware Traces";
			this.cheMalwareTraces.Size = new System.Drawing.Size(169, 23);
			this.cheMalwareTraces.StyleController = this.lcMain;
			this.cheMalwareTraces.TabIndex = 2;
			// 
			// tbComputersNumber
			// 
			this.tbComputersNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tbComputersNumber.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.tbComputersNumber.Appearance.Options.UseFont = true;
			this.tbComputersNumber.AutoEllipsis = true;
			this.tbComputersNumber.Location = new System.Drawing.Point(189, 521);
			this.tbComputersNumber.Name = "tbComputersNumber";
			this.tbComputersNumber.Size = new System.Drawing.Size(8, 19);
			this.tbComputersNumber.StyleController = this.lcMain;
			this.tbComputersNumber.TabIndex = 9;
			this.tbComputersNumber.Text = "0";
			// 
			// pbHelpComputers
			// 
			this.pbHelpComputers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pbHelpComputers.Image = global::FenlaVio.Properties.Resources.popup_help;
			this.pbHelpComputers.Location = new System.Drawing.Point(217, 521);
			this.pbHelpComputers.MaximumSize = new System.Drawing.Size(30, 25);
			this.pbHelpComputers.Name = "pbHelpComputers";
			this.pbHelpComputers.Size = new System.Drawing.Size(30, 20);
			this.pbHelpComputers.TabIndex = 35;
			this.pbHelpComputers.TabStop = false;
			// 
			// lblHeaderText
			// 
			this.lblHeaderText.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
			this.lblHeaderText.Appearance.Options.UseFont = true;
			this.lblHeaderText.Location = new System.Drawing.Point(10, 10);
			this.lblHeaderText.Name = "lblHeaderText";
			this.lblHeaderText.Size = new System.Drawing.Size(166, 23);
			this.lblHeaderText.StyleController = this.lcMain;
			this.lblHeaderText.TabIndex = 41;
			this.lblHeaderText.Text = "Custom Scan Settings";
			// 
			// lbSelComputersCount
			// 
			this.lbSelComputersCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbSelComputersCount.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.lbSelComputersCount.Appearance.Options.UseFont = true;
			this.lbSelComputersCount.Location = new System.Drawing.Point(10, 521);
			this.lbSelComputersCount.Name = "lbSelComputersCount";
			this.lbSelComputersCount.Size = new System.Drawing.Size(159, 19);
			this.lbSelComputersCount.StyleController = this.lcMain;
			this.lbSelComputersCount.TabIndex = 8;
			this.lbSelComputersCount.Text = "Nr. of selected computers:";
			// 
			// lblCustomScanDescription
			// 
			this.lblCustomScanDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.lblCustomScanDescription.Appearance.Options.UseFont = true;
			this.lblCustomScanDescription.Appearance.Options.UseTextOptions = true;
			this.lblCustomScanDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.lblCustomScanDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.lblCustomScanDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.lblCustomScanDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblCustomScanDescription.Location = new System.Drawing.Point(10, 53);
			this.lblCustomScanDescription.Name = "lblCustomScanDescription";
			this.lblCustomScanDescription.Size = new System.Drawing.Size(751, 19);
			this.lblCustomScanDescription.StyleController = this.lcMain;
			this.lblCustomScanDescription.TabIndex = 45;
			this.lblCustomScanDescription.Text = "Please select manually scan settings for selected computers and click button \"Scan" +
    "\" to start.\r\n";
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.lciTitle,
			this.lciDescription,
			this.lciBack,
			this.lciLoad,
			this.lciSave,
			this.lciScan,
			this.lciRemove,
			this.lciAdd,
			this.lciList,
			this.lciScanObjects,
			this.lciScanSettings,
			this.esi,
			this.lciScanRootkits,
			this.lciDetectPUPs,
			this.lciScanArchives,
			this.lciScanNTFS,
			this.lciScanMalware,
			this.lciScanTraces,
			this.lciFileExtensionFilter,
			this.lciDirectDiskAccess,
			this.lciN,
			this.lciNumber,
			this.lciHelp,
			this.lciFolderPath,
			this.lciConfigure,
			this.lciScanMailArchives});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Size = new System.Drawing.Size(771, 640);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// lciTitle
			// 
			this.lciTitle.Control = this.lblHeaderText;
			this.lciTitle.Location = new System.Drawing.Point(0, 0);
			this.lciTitle.Name = "lciTitle";
			this.lciTitle.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciTitle.Size = new System.Drawing.Size(771, 43);
			this.lciTitle.TextSize = new System.Drawing.Size(0, 0);
			this.lciTitle.TextVisible = false;
			// 
			// lciDescription
			// 
			this.lciDescription.Control = this.lblCustomScanDescription;
			this.lciDescription.Location = new System.Drawing.Point(0, 43);
			this.lciDescription.Name = "lciDescription";
			this.lciDescription.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciDescription.Size = new System.Drawing.Size(771, 39);
			this.lciDescription.TextSize = new System.Drawing.Size(0, 0);
			this.lciDescription.TextVisible = false;
			// 
			// lciBack
			// 
			this.lciBack.Control = this.btnBack;
			this.lciBack.Location = new System.Drawing.Point(471, 551);
			this.lciBack.Name = "lciBack";
			this.lciBack.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
			this.lciBack.Size = new System.Drawing.Size(150, 89);
			this.lciBack.TextSize = new System.Drawing.Size(0, 0);
			this.lciBack.TextVisible = false;
			// 
			// lciLoad
			// 
			this.lciLoad.Control = this.bLoadSettings;
			this.lciLoad.Location = new System.Drawing.Point(150, 551);
			this.lciLoad.Name = "lciLoad";
			this.lciLoad.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
			this.lciLoad.Size = new System.Drawing.Size(321, 89);
			this.lciLoad.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciLoad.TextSize = new System.Drawing.Size(0, 0);
			this.lciLoad.TextVisible = false;
			// 
			// lciSave
			// 
			this.lciSave.Control = this.bSaveSettings;
			this.lciSave.Location = new System.Drawing.Point(0, 551);
			this.lciSave.Name = "lciSave";
			this.lciSave.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
			this.lciSave.Size = new System.Drawing.Size(150, 89);
			this.lciSave.TextSize = new System.Drawing.Size(0, 0);
			this.lciSave.TextVisible = false;
			// 
			// lciScan
			// 
			this.lciScan.Control = this.btnScan;
			this.lciScan.Location = new System.Drawing.Point(621, 551);
			this.lciScan.Name = "lciScan";
			this.lciScan.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
			this.lciScan.Size = new System.Drawing.Size(150, 89);
			this.lciScan.TextSize = new System.Drawing.Size(0, 0);
			this.lciScan.TextVisible = false;
			// 
			// lciRemove
			// 
			this.lciRemove.Control = this.bRemovePath;
			this.lciRemove.Location = new System.Drawing.Point(621, 136);
			this.lciRemove.Name = "lciRemove";
			this.lciRemove.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciRemove.Size = new System.Drawing.Size(150, 170);
			this.lciRemove.TextSize = new System.Drawing.Size(0, 0);
			this.lciRemove.TextVisible = false;
			// 
			// lciAdd
			// 
			this.lciAdd.Control = this.bAddPath;
			this.lciAdd.Location = new System.Drawing.Point(621, 82);
			this.lciAdd.Name = "lciAdd";
			this.lciAdd.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciAdd.Size = new System.Drawing.Size(150, 54);
			this.lciAdd.TextSize = new System.Drawing.Size(0, 0);
			this.lciAdd.TextVisible = false;
			// 
			// lciList
			// 
			this.lciList.Control = this.pcList;
			this.lciList.Location = new System.Drawing.Point(0, 136);
			this.lciList.Name = "lciList";
			this.lciList.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciList.Size = new System.Drawing.Size(621, 170);
			this.lciList.TextSize = new System.Drawing.Size(0, 0);
			this.lciList.TextVisible = false;
			// 
			// lciScanObjects
			// 
			this.lciScanObjects.Control = this.lcScanObjects;
			this.lciScanObjects.Location = new System.Drawing.Point(0, 306);
			this.lciScanObjects.Name = "lciScanObjects";
			this.lciScanObjects.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciScanObjects.Size = new System.Drawing.Size(283, 43);
			this.lciScanObjects.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciScanObjects.TextSize = new System.Drawing.Size(0, 0);
			this.lciScanObjects.TextVisible = false;
			// 
			// lciScanSettings
			// 
			this.lciScanSettings.Control = this.lcScanSettings;
			this.lciScanSettings.Location = new System.Drawing.Point(284, 306);
			this.lciScanSettings.Name = "lciScanSettings";
			this.lciScanSettings.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciScanSettings.Size = new System.Drawing.Size(487, 43);
			this.lciScanSettings.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciScanSettings.TextSize = new System.Drawing.Size(0, 0);
			this.lciScanSettings.TextVisible = false;
			// 
			// esi
			// 
			this.esi.AllowHotTrack = false;
			this.esi.Location = new System.Drawing.Point(283, 306);
			this.esi.MaxSize = new System.Drawing.Size(1, 1);
			this.esi.MinSize = new System.Drawing.Size(1, 1);
			this.esi.Name = "esi";
			this.esi.Size = new System.Drawing.Size(1, 205);
			this.esi.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
			this.esi.TextSize = new System.Drawing.Size(0, 0);
			// 
			// lciScanRootkits
			// 
			this.lciScanRootkits.Control = this.cheActiveRootkits;
			this.lciScanRootkits.Location = new System.Drawing.Point(0, 349);
			this.lciScanRootkits.Name = "lciScanRootkits";
			this.lciScanRootkits.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
			this.lciScanRootkits.Size = new System.Drawing.Size(283, 27);
			this.lciScanRootkits.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciScanRootkits.TextSize = new System.Drawing.Size(0, 0);
			this.lciScanRootkits.TextVisible = false;
			// 
			// lciDetectPUPs
			// 
			this.lciDetectPUPs.Control = this.chePups;
			this.lciDetectPUPs.Location = new System.Drawing.Point(284, 349);
			this.lciDetectPUPs.Name = "lciDetectPUPs";
			this.lciDetectPUPs.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
			this.lciDetectPUPs.Size = new System.Drawing.Size(487, 27);
			this.lciDetectPUPs.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciDetectPUPs.TextSize = new System.Drawing.Size(0, 0);
			this.lciDetectPUPs.TextVisible = false;
			// 
			// lciScanArchives
			// 
			this.lciScanArchives.Control = this.cheArchives;
			this.lciScanArchives.Location = new System.Drawing.Point(284, 376);
			this.lciScanArchives.Name = "lciScanArchives";
			this.lciScanArchives.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
			this.lciScanArchives.Size = new System.Drawing.Size(487, 27);
			this.lciScanArchives.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciScanArchives.TextSize = new System.Drawing.Size(0, 0);
			this.lciScanArchives.TextVisible = false;
			// 
			// lciScanNTFS
			// 
			this.lciScanNTFS.Control = this.cheNtfsStreams;
			this.lciScanNTFS.Location = new System.Drawing.Point(284, 430);
			this.lciScanNTFS.Name = "lciScanNTFS";
			this.lciScanNTFS.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
			this.lciScanNTFS.Size = new System.Drawing.Size(487, 27);
			this.lciScanNTFS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciScanNTFS.TextSize = new System.Drawing.Size(0, 0);
			this.lciScanNTFS.TextVisible = false;
			// 
			// lciScanMalware
			// 
			this.lciScanMalware.Control = this.cheActiveMalware;
			this.lciScanMalware.Location = new System.Drawing.Point(0, 376);
			this.lciScanMalware.Name = "lciScanMalware";
			this.lciScanMalware.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
			this.lciScanMalware.Size = new System.Drawing.Size(283, 27);
			this.lciScanMalware.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciScanMalware.TextSize = new System.Drawing.Size(0, 0);
			this.lciScanMalware.TextVisible = false;
			// 
			// lciScanTraces
			// 
			this.lciScanTraces.Control = this.cheMalwareTraces;
			this.lciScanTraces.Location = new System.Drawing.Point(0, 403);
			this.lciScanTraces.Name = "lciScanTraces";
			this.lciScanTraces.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
			this.lciScanTraces.Size = new System.Drawing.Size(283, 108);
			this.lciScanTraces.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciScanTraces.TextSize = new System.Drawing.Size(0, 0);
			this.lciScanTraces.TextVisible = false;
			// 
			// lciFileExtensionFilter
			// 
			this.lciFileExtensionFilter.Control = this.cheExtFilter;
			this.lciFileExtensionFilter.Location = new System.Drawing.Point(284, 457);
			this.lciFileExtensionFilter.Name = "lciFileExtensionFilter";
			this.lciFileExtensionFilter.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
			this.lciFileExtensionFilter.Size = new System.Drawing.Size(179, 27);
			this.lciFileExtensionFilter.TextSize = new System.Drawing.Size(0, 0);
			this.lciFileExtensionFilter.TextVisible = false;
			// 
			// lciDirectDiskAccess
			// 
			this.lciDirectDiskAccess.Control = this.cheDirectDiskAccess;
			this.lciDirectDiskAccess.Location = new System.Drawing.Point(284, 484);
			this.lciDirectDiskAccess.Name = "lciDirectDiskAccess";
			this.lciDirectDiskAccess.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
			this.lciDirectDiskAccess.Size = new System.Drawing.Size(487, 27);
			this.lciDirectDiskAccess.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciDirectDiskAccess.TextSize = new System.Drawing.Size(0, 0);
			this.lciDirectDiskAccess.TextVisible = false;
			// 
			// lciN
			// 
			this.lciN.Control = this.lbSelComputersCount;
			this.lciN.Location = new System.Drawing.Point(0, 511);
			this.lciN.Name = "lciN";
			this.lciN.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciN.Size = new System.Drawing.Size(179, 40);
			this.lciN.TextSize = new System.Drawing.Size(0, 0);
			this.lciN.TextVisible = false;
			// 
			// lciNumber
			// 
			this.lciNumber.Control = this.tbComputersNumber;
			this.lciNumber.Location = new System.Drawing.Point(179, 511);
			this.lciNumber.Name = "lciNumber";
			this.lciNumber.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciNumber.Size = new System.Drawing.Size(28, 40);
			this.lciNumber.TextSize = new System.Drawing.Size(0, 0);
			this.lciNumber.TextVisible = false;
			// 
			// lciHelp
			// 
			this.lciHelp.Control = this.pbHelpComputers;
			this.lciHelp.Location = new System.Drawing.Point(207, 511);
			this.lciHelp.Name = "lciHelp";
			this.lciHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciHelp.Size = new System.Drawing.Size(564, 40);
			this.lciHelp.TextSize = new System.Drawing.Size(0, 0);
			this.lciHelp.TextVisible = false;
			// 
			// lciFolderPath
			// 
			this.lciFolderPath.Control = this.beScanPath;
			this.lciFolderPath.Location = new System.Drawing.Point(0, 82);
			this.lciFolderPath.Name = "lciFolderPath";
			this.lciFolderPath.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciFolderPath.Size = new System.Drawing.Size(621, 54);
			this.lciFolderPath.TextSize = new System.Drawing.Size(0, 0);
			this.lciFolderPath.TextVisible = false;
			// 
			// lciConfigure
			// 
			this.lciConfigure.Control = this.lblConfigureExtFilter;
			this.lciConfigure.Location = new System.Drawing.Point(463, 457);
			this.lciConfigure.Name = "lciConfigure";
			this.lciConfigure.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
			this.lciConfigure.Size = new System.Drawing.Size(308, 27);
			this.lciConfigure.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciConfigure.TextSize = new System.Drawing.Size(0, 0);
			this.lciConfigure.TextVisible = false;
			// 
			// dxValidationProvider
			// 
			this.dxValidationProvider.ValidateHiddenControls = false;
			this.dxValidationProvider.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;
			// 
			// ttController
			// 
			this.ttController.CloseOnClick = DevExpress.Utils.DefaultBoolean.False;
			this.ttController.InitialDelay = 200;
			this.ttController.ShowBeak = true;
			this.ttController.ToolTipLocation = DevExpress.Utils.ToolTipLocation.BottomLeft;
			this.ttController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
			// 
			// cheScanMailArchives
			// 
			this.cheScanMailArchives.AutoSizeInLayoutControl = true;
			this.cheScanMailArchives.Location = new System.Drawing.Point(294, 405);
			this.cheScanMailArchives.Name = "cheScanMailArchives";
			this.cheScanMailArchives.Properties.AllowFocused = false;
			this.cheScanMailArchives.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.cheScanMailArchives.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.cheScanMailArchives.Properties.Appearance.Options.UseFont = true;
			this.cheScanMailArchives.Properties.Appearance.Options.UseForeColor = true;
			this.cheScanMailArchives.Properties.AutoWidth = true;
			this.cheScanMailArchives.Properties.Caption = "Scan in email data files (Outlook, Thunderbird)";
			this.cheScanMailArchives.Size = new System.Drawing.Size(303, 23);
			this.cheScanMailArchives.StyleController = this.lcMain;
			this.cheScanMailArchives.TabIndex = 51;
			// 
			// lciScanMailArchives
			// 
			this.lciScanMailArchives.Control = this.cheScanMailArchives;
			this.lciScanMailArchives.Location = new System.Drawing.Point(284, 403);
			this.lciScanMailArchives.Name = "lciScanMailArchives";
			this.lciScanMailArchives.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
			this.lciScanMailArchives.Size = new System.Drawing.Size(487, 27);
			this.lciScanMailArchives.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciScanMailArchives.TextSize = new System.Drawing.Size(0, 0);
			this.lciScanMailArchives.TextVisible = false;
			// 
			// StartCustomScanScreen
			// 
			this.Appearance.BackColor = System.Drawing.Color.White;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(44, 91, 135);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.Controls.Add(this.pMain);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "StartCustomScanScreen";
			this.Size = new System.Drawing.Size(771, 640);
			this.pMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lcMain)).EndInit();
			this.lcMain.ResumeLayout(false);
			this.lcMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.beScanPath.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcList)).EndInit();
			this.pcList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lbScanFolders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chePups.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cheDirectDiskAccess.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cheExtFilter.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cheArchives.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cheNtfsStreams.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cheActiveMalware.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cheActiveRootkits.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cheMalwareTraces.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbHelpComputers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciBack)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciLoad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciRemove)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciAdd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScanObjects)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScanSettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.esi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScanRootkits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDetectPUPs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScanArchives)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScanNTFS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScanMalware)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScanTraces)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciFileExtensionFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDirectDiskAccess)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciHelp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciFolderPath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciConfigure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cheScanMailArchives.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScanMailArchives)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
