/*
 * Shows a license-change screen: a combo box lists license keys fetched from the server, and the
 * chosen key is kept in an application configuration entry. Every selection change writes the
 * combo text into that entry and re-checks whether the Change button may be enabled. LoadData
 * fills the computer count and the key list before that first check. The Plus button on the combo
 * adds a new key on the server and makes it the stored key. Change builds task arguments from the
 * key and the workflow's target computers, then creates and runs the task.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Tasks;
using FenlaVio.Controls;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Settings;
using FenlaVio.Workflow.Definitions;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using Gui.Controls.Extensions;
using BaseLayoutItem = DevExpress.XtraLayout.BaseLayoutItem;
using LayoutControl = DevExpress.XtraLayout.LayoutControl;
using LayoutControlGroup = DevExpress.XtraLayout.LayoutControlGroup;
using LayoutControlItem = DevExpress.XtraLayout.LayoutControlItem;

namespace FenlaVio.Screens.Workflows.ChangeLicense
{
    /// <summary>
    /// The change license screen.
    /// </summary>
    internal sealed class ChangeLicenseScreen : SaveScreen
    {
        /// <summary>
        /// The change license workflow.
        /// </summary>
        private readonly Workflow.Definitions.ChangeLicense _workflow;

        /// <summary>
        /// Used to clear navigation history, run the change task and wrap GUI updates after a key
        /// is added.
        /// </summary>
        private readonly ScreenController _screenController;

        /// <summary>
        /// A storage for the configuration value.
        /// </summary>
        private readonly Configuration<ApplicationConfigEntry>.ConfigurationEntry _enterpriseKeyConfig;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeLicenseScreen" /> class.
        /// </summary>
        /// <param name="workflow"><see cref="Workflow.Definitions.ChangeLicense"/>The workflow.</param>
        /// <param name="screenController"><see cref="ScreenController"/>The screen controller.</param>
        public ChangeLicenseScreen(Workflow.Definitions.ChangeLicense workflow, ScreenController screenController) : base(screenController.GuiContext)
        {
            // Only the workflow is checked here; screenController is already dereferenced in the
            // base constructor call.
            Contract.NotNull(new { workflow });

            _screenController = screenController;
            _workflow = workflow;

            InitializeComponent();
            // The entry is fetched once and held for the screen's lifetime, so LoadKeys,
            // CanCreate, the selection handler and the closing handler all share this one object.
            _enterpriseKeyConfig = GuiContext.Proxy.ApplicationConfiguration[ApplicationConfigEntry.System.EnterpriseKey];
        }

        /// <summary>
        /// <see cref="IScreen.FirstControl"/> A first control.
        /// </summary>
        public override Control FirstControl => bChangeLicense;

        /// <summary>
        /// Loads the keys.
        /// </summary>
        private void LoadKeys()
        {
            var keys = GuiContext.Proxy.Executor.Execute(s => s.GetLicensesWithoutTrial());
            // Removes keys whose status is Disabled or EnterpriseTrial (first clause) or
            // Download_Trial_STEP2 (second clause); every other status is kept. For example, a
            // Disabled key is dropped, while a key of any unlisted status stays.
            keys.RemoveAll(entry => !(entry.LicenseStatus != LicenseInfoSubType.Disabled 
            && entry.LicenseStatus != LicenseInfoSubType.EnterpriseTrial) || 
            entry.LicenseStatus == LicenseInfoSubType.Download_Trial_STEP2);
            var items = keys.Select(x => x.LicenseKey).ToList();
            // The stored key is read before the list is rebuilt, so the restore below uses the
            // value held before the rebuild.
            var selectedValue = _enterpriseKeyConfig.Value;
            
            // Clear runs before BeginUpdate, so only the AddRange is batched inside the update
            // block.
            cbEnterpriseKeys.Properties.Items.Clear();
            cbEnterpriseKeys.Properties.Items.BeginUpdate();
            try
            {
                cbEnterpriseKeys.Properties.Items.AddRange(items);
            }
            finally
            {
                cbEnterpriseKeys.Properties.Items.EndUpdate();
            }
            // Restores the stored key as the selection. This can raise SelectedValueChanged, which
            // copies the combo text back into the entry.
            cbEnterpriseKeys.SelectedItem = selectedValue;

        }

        /// <summary>
        /// Handles the parent form closing.
        /// </summary>
        /// <param name="sender">The form.</param>
        /// <param name="e">The event args with the closing reason.</param>
        private void ParentForm_Closing(object sender, CancelEventArgs e)
        {
            // Saves the entry's value through SaveApplicationConfiguration only when the combo
            // text differs from it. SaveEnterpriseDefaultKey copies the text into the entry on
            // each selection change, so the two normally match.
            if (cbEnterpriseKeys.Text != _enterpriseKeyConfig.Value)
                SaveApplicationConfiguration(ApplicationConfigEntry.System.EnterpriseKey, _enterpriseKeyConfig.Value);
        }

        /// <summary>
        /// Re-evaluated after every key change and after loading, so the button state follows the
        /// stored key.
        /// </summary>
        private void UpdateEnableCreation()
        {
            bChangeLicense.Enabled = CanCreate();
        }

        private bool CanCreate()
        {
            // Both a non-empty stored key and at least one target are required. An empty string
            // and null both count as no key.
            return !String.IsNullOrEmpty(_enterpriseKeyConfig.Value) && !_workflow.Options.Targets.IsEmpty;
        }

        /// <summary>
        /// Handles a Change License button click.
        /// </summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">The event args.</param>
        private void ChangeLicenseClick(object sender, EventArgs e)
        {
            //Run the change license operation
            var arguments = new ChangeLicenseTaskArguments(Operation.ChangeLicense, BuildArgumentList(cbEnterpriseKeys.Text))
            {Targets = {Computers = _workflow.Options.Targets.Computers}};

            // History is cleared before the task is started.
            _screenController.ClearHistory();
            // The first delegate creates the task on the server. The last one receives the created
            // task and asks the server to execute it, so creation and execution are two separate
            // calls.
            GuiContext.RunTask(s => s.CreateChangeLicenseTask(arguments),
                _screenController,
                Localization.ChangeLicenseScreen.StartChangeLicense,
                task => GuiContext.Proxy.Executor.Execute(s => s.ExecuteChangeLisenseTask(new RunChangeLicenseTaskArguments(task))));
        }

        /// <summary>
        /// Returns a one-element list that pairs the LicenseKey argument id with the given key; no
        /// other operation arguments are sent.
        /// </summary>
        private List<OperationArgumentValue> BuildArgumentList(string licenseKey)
        {
            var operationConfigurationKeys = new List<OperationArgumentValue>
                       {
                               new OperationArgumentValue
                               {
                                   OperationArgumentId = OperationArgument.ChangeLicense.LicenseKey.OperationArgumentId,
                                   Value = licenseKey
                               }
                       };

            return operationConfigurationKeys;
        }

        /// <summary>
        /// Handles a Back button click.
        /// </summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">The event args.</param>
        private void _btnBack_Click(object sender, EventArgs e)
        {
            // The null-conditional skips the close when the screen is not hosted in a form.
            ParentForm?.Close();
        }

        private void cbEnterpriseKeys_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the Plus button is handled; the Combo button keeps its default drop-down
            // behaviour.
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                try
                {
                    string model;
                    int intType;
                    // Proceeds only when the dialog reports a new key, giving its text and a
                    // numeric type.
                    if (Dialogs.EnterLicenseDialog.GetNewLicense(GuiContext, out model, out intType))
                    {                    
                        _screenController.GuiContext.ChangeGuiControls
                        (
                            state =>
                            {
                                // intType is cast straight to LicenseType, so the dialog's number
                                // must match that enum.
                                GuiContext.Proxy.Executor.Execute(s => s.AddIfNotExistLicense(model, (BranoMex.Entities.Db.System.LicenseType)intType));
                                // The editor's text box is disabled, so the key can only be set
                                // from code like this or by picking from the list.
                                cbEnterpriseKeys.Text = model;
                                // Saving before LoadKeys matters: LoadKeys reselects the stored
                                // value, so the new key becomes the selection. If the new key's
                                // status is filtered out, it will not appear in the list.
                                SaveEnterpriseDefaultKey();
                                LoadKeys();
                            },
                            null
                        );
                    }
                }
                catch (Exception ex)
                {
                    // Any exception reaching this catch is shown to the user by its message and
                    // also logged.
                    GuiContext.ShowError(ex.Message);
                    GuiContext.Tools.LogException(ex);
                }

            }
        }

        private void cbEnterpriseKeys_SelectedValueChanged(object sender, EventArgs e)
        {
            SaveEnterpriseDefaultKey();
        }

        private void SaveEnterpriseDefaultKey()
        {
            // The combo text becomes the stored key immediately, before any save on close.
            _enterpriseKeyConfig.Value = cbEnterpriseKeys.Text;

            UpdateEnableCreation();
        }

        protected override void LoadData()
        {
            // Shows the count of target computers; an empty target list shows 0 and leaves Change
            // disabled.
            lComputersNumber.Text = _workflow.Options.Targets.Computers.Count.ToString();

            LoadKeys();
            // Runs after LoadKeys because restoring the selection there may rewrite the stored
            // key.
            UpdateEnableCreation();
        }

        /// <summary>
        /// Loads the language.
        /// </summary>
        protected override void LoadLanguage()
        {
            lciKeyHeader.Text = GuiContext.Tools.GetString(Localization.ChangeLicenseScreen.Key);
            lciSelectedComputers.Text = GuiContext.Tools.GetString(Localization.ChangeLicenseScreen.NumberComputers);

            bChangeLicense.Text = GuiContext.Tools.GetString(Localization.ChangeLicenseScreen.Change);
            bBack.Text = GuiContext.Tools.GetString(Localization.XtraForm.Close);

            // Stops at the first Plus button, so only that one gets the localized tooltip.
            foreach (EditorButton editorButton in cbEnterpriseKeys.Properties.Buttons)
            {
                if (editorButton.Kind == ButtonPredefines.Plus)
                {
                    editorButton.ToolTip = GuiContext.Tools.GetString(Localization.ChangeLicenseScreen.AddKeyTooltip);
                    break;
                }
            }
        }

        /// <summary>
        /// Handles the first load event.
        /// </summary>
        protected override void OnFirstLoad()
        {
            // ParentForm is used without a null check, so this relies on the screen already being
            // placed in a form when it first loads.
            ParentForm.Closing += ParentForm_Closing;
            base.OnFirstLoad();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // pMain is null until InitializeComponent has created it, so resizes before then skip
            // the centring.
            pMain?.CentreInParent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private FenlaVio.Controls.CustomButton bChangeLicense;
        private System.Windows.Forms.Panel pMain;
        private FenlaVio.Controls.CustomButton bBack;
        private DevExpress.XtraEditors.LabelControl lComputersNumber;
        private DevExpress.XtraEditors.LabelControl lKeyHeader;
        private DevExpress.XtraLayout.LayoutControl lcDeploySettings;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDeploySettings;
        private DevExpress.XtraLayout.LayoutControlItem lciKeyHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciSelectedComputers;
        private DevExpress.XtraLayout.LayoutControlItem lciBackButton;
        private DevExpress.XtraLayout.LayoutControlItem lciChangeLicenseButton;
        /// <summary>
        /// Holds the filtered license keys as strings; its editor buttons are Combo and Plus.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbEnterpriseKeys;
        private DevExpress.XtraLayout.LayoutControlItem lciKey;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.bChangeLicense = new FenlaVio.Controls.CustomButton();
            this.lcDeploySettings = new DevExpress.XtraLayout.LayoutControl();
            this.cbEnterpriseKeys = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lKeyHeader = new DevExpress.XtraEditors.LabelControl();
            this.bBack = new FenlaVio.Controls.CustomButton();
            this.lComputersNumber = new DevExpress.XtraEditors.LabelControl();
            this.lcgDeploySettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciKeyHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSelectedComputers = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBackButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciChangeLicenseButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciKey = new DevExpress.XtraLayout.LayoutControlItem();
            this.pMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeploySettings)).BeginInit();
            this.lcDeploySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnterpriseKeys.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDeploySettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeyHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSelectedComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBackButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChangeLicenseButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKey)).BeginInit();
            this.pMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // bChangeLicense
            // 
            this.bChangeLicense.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bChangeLicense.Appearance.Options.UseForeColor = true;
            this.bChangeLicense.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bChangeLicense.AppearanceDisabled.Options.UseForeColor = true;
            this.bChangeLicense.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bChangeLicense.AppearanceHovered.Options.UseForeColor = true;
            this.bChangeLicense.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bChangeLicense.AppearancePressed.Options.UseForeColor = true;
            this.bChangeLicense.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bChangeLicense.Location = new System.Drawing.Point(163, 166);
            this.bChangeLicense.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bChangeLicense.MaximumSize = new System.Drawing.Size(130, 0);
            this.bChangeLicense.MinimumSize = new System.Drawing.Size(130, 34);
            this.bChangeLicense.Name = "bChangeLicense";
            this.bChangeLicense.Size = new System.Drawing.Size(130, 34);
            this.bChangeLicense.StyleController = this.lcDeploySettings;
            this.bChangeLicense.TabIndex = 13;
            this.bChangeLicense.Text = "Change";
            this.bChangeLicense.Click += new System.EventHandler(this.ChangeLicenseClick);
            // 
            // lcDeploySettings
            // 
            this.lcDeploySettings.Controls.Add(this.cbEnterpriseKeys);
            this.lcDeploySettings.Controls.Add(this.lKeyHeader);
            this.lcDeploySettings.Controls.Add(this.bChangeLicense);
            this.lcDeploySettings.Controls.Add(this.bBack);
            this.lcDeploySettings.Controls.Add(this.lComputersNumber);
            this.lcDeploySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcDeploySettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(198)))));
            this.lcDeploySettings.Location = new System.Drawing.Point(0, 0);
            this.lcDeploySettings.Name = "lcDeploySettings";
            this.lcDeploySettings.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(863, 144, 509, 511);
            this.lcDeploySettings.Root = this.lcgDeploySettings;
            this.lcDeploySettings.Size = new System.Drawing.Size(463, 225);
            this.lcDeploySettings.TabIndex = 57;
            // 
            // cbEnterpriseKeys
            // 
            this.cbEnterpriseKeys.Location = new System.Drawing.Point(182, 73);
            this.cbEnterpriseKeys.MinimumSize = new System.Drawing.Size(0, 34);
            this.cbEnterpriseKeys.Name = "cbEnterpriseKeys";
            this.cbEnterpriseKeys.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbEnterpriseKeys.Properties.Appearance.Options.UseFont = true;
            this.cbEnterpriseKeys.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbEnterpriseKeys.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cbEnterpriseKeys.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbEnterpriseKeys.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cbEnterpriseKeys.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbEnterpriseKeys.Properties.AppearanceFocused.Options.UseFont = true;
            this.cbEnterpriseKeys.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbEnterpriseKeys.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cbEnterpriseKeys.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::FenlaVio.Properties.Resources.comboboxButton, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "Add new key", null, null, true)});
            this.cbEnterpriseKeys.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbEnterpriseKeys.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbEnterpriseKeys_Properties_ButtonClick);
            this.cbEnterpriseKeys.Size = new System.Drawing.Size(261, 34);
            this.cbEnterpriseKeys.StyleController = this.lcDeploySettings;
            this.cbEnterpriseKeys.TabIndex = 26;
            this.cbEnterpriseKeys.SelectedValueChanged += new System.EventHandler(this.cbEnterpriseKeys_SelectedValueChanged);
            // 
            // lKeyHeader
            // 
            this.lKeyHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lKeyHeader.Location = new System.Drawing.Point(20, 25);
            this.lKeyHeader.Name = "lKeyHeader";
            this.lKeyHeader.Size = new System.Drawing.Size(262, 23);
            this.lKeyHeader.StyleController = this.lcDeploySettings;
            this.lKeyHeader.TabIndex = 56;
            this.lKeyHeader.Text = "Ralnetro Anti-Malware License Key";
            // 
            // bBack
            // 
            this.bBack.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bBack.Appearance.Options.UseForeColor = true;
            this.bBack.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bBack.AppearanceDisabled.Options.UseForeColor = true;
            this.bBack.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bBack.AppearanceHovered.Options.UseForeColor = true;
            this.bBack.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bBack.AppearancePressed.Options.UseForeColor = true;
            this.bBack.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bBack.Location = new System.Drawing.Point(313, 166);
            this.bBack.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bBack.MaximumSize = new System.Drawing.Size(130, 0);
            this.bBack.MinimumSize = new System.Drawing.Size(130, 34);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(130, 34);
            this.bBack.StyleController = this.lcDeploySettings;
            this.bBack.TabIndex = 14;
            this.bBack.Text = "Close";
            this.bBack.Click += new System.EventHandler(this._btnBack_Click);
            // 
            // lComputersNumber
            // 
            this.lComputersNumber.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lComputersNumber.AutoEllipsis = true;
            this.lComputersNumber.Location = new System.Drawing.Point(182, 127);
            this.lComputersNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lComputersNumber.Name = "lComputersNumber";
            this.lComputersNumber.Size = new System.Drawing.Size(8, 19);
            this.lComputersNumber.StyleController = this.lcDeploySettings;
            this.lComputersNumber.TabIndex = 32;
            this.lComputersNumber.Text = "0";
            // 
            // lcgDeploySettings
            // 
            this.lcgDeploySettings.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgDeploySettings.GroupBordersVisible = false;
            this.lcgDeploySettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciKeyHeader,
            this.lciSelectedComputers,
            this.lciBackButton,
            this.lciChangeLicenseButton,
            this.lciKey});
            this.lcgDeploySettings.Location = new System.Drawing.Point(0, 0);
            this.lcgDeploySettings.Name = "Root";
            this.lcgDeploySettings.Size = new System.Drawing.Size(463, 225);
            this.lcgDeploySettings.TextVisible = false;
            // 
            // lciKeyHeader
            // 
            this.lciKeyHeader.Control = this.lKeyHeader;
            this.lciKeyHeader.Location = new System.Drawing.Point(0, 0);
            this.lciKeyHeader.Name = "lciKeyHeader";
            this.lciKeyHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 15);
            this.lciKeyHeader.Size = new System.Drawing.Size(443, 53);
            this.lciKeyHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciKeyHeader.TextVisible = false;
            // 
            // lciSelectedComputers
            // 
            this.lciSelectedComputers.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciSelectedComputers.AppearanceItemCaption.Options.UseFont = true;
            this.lciSelectedComputers.Control = this.lComputersNumber;
            this.lciSelectedComputers.Location = new System.Drawing.Point(0, 107);
            this.lciSelectedComputers.Name = "lciSelectedComputers";
            this.lciSelectedComputers.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciSelectedComputers.Size = new System.Drawing.Size(443, 39);
            this.lciSelectedComputers.Text = "Nr. of selected computers:";
            this.lciSelectedComputers.TextSize = new System.Drawing.Size(159, 19);
            // 
            // lciBackButton
            // 
            this.lciBackButton.Control = this.bBack;
            this.lciBackButton.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciBackButton.Location = new System.Drawing.Point(293, 146);
            this.lciBackButton.Name = "lciBackButton";
            this.lciBackButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciBackButton.Size = new System.Drawing.Size(150, 59);
            this.lciBackButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciBackButton.TextVisible = false;
            // 
            // lciChangeLicenseButton
            // 
            this.lciChangeLicenseButton.Control = this.bChangeLicense;
            this.lciChangeLicenseButton.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciChangeLicenseButton.Location = new System.Drawing.Point(0, 146);
            this.lciChangeLicenseButton.Name = "lciChangeLicenseButton";
            this.lciChangeLicenseButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciChangeLicenseButton.Size = new System.Drawing.Size(293, 59);
            this.lciChangeLicenseButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciChangeLicenseButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciChangeLicenseButton.TextVisible = false;
            // 
            // lciKey
            // 
            this.lciKey.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciKey.AppearanceItemCaption.Options.UseFont = true;
            this.lciKey.Control = this.cbEnterpriseKeys;
            this.lciKey.Location = new System.Drawing.Point(0, 53);
            this.lciKey.Name = "lciKey";
            this.lciKey.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciKey.Size = new System.Drawing.Size(443, 54);
            this.lciKey.Text = "Key:";
            this.lciKey.TextSize = new System.Drawing.Size(159, 19);
            // 
            // pMain
            // 
            this.pMain.AutoSize = true;
            this.pMain.Controls.Add(this.lcDeploySettings);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 0);
            this.pMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(463, 225);
            this.pMain.TabIndex = 0;
            // 
            // ChangeLicenseScreen
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(91)))), ((int)(((byte)(135)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.Controls.Add(this.pMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "ChangeLicenseScreen";
            this.Size = new System.Drawing.Size(463, 225);
            ((System.ComponentModel.ISupportInitialize)(this.lcDeploySettings)).EndInit();
            this.lcDeploySettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbEnterpriseKeys.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDeploySettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeyHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSelectedComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBackButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChangeLicenseButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKey)).EndInit();
            this.pMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
