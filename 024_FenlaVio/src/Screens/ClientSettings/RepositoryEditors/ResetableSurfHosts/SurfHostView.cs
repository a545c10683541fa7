/*
 * Shows a modal dialog that edits one host entry held by a view model: a host name text box and an
 * action lookup with four localized choices keyed 0 to 3. Both editors and the OK button's Enabled
 * state are data-bound to the view model, so edits go straight into it while the dialog is open.
 * OK asks the view model to save, and Cancel asks it to reload, which discards those bound edits.
 * GetHostValue is the entry point and reports whether the dialog closed with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Dialogs;
using FenlaVio.Extensions;
using FenlaVio.Localization;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableSurfHosts
{
    internal sealed class SurfHostView : BaseFormDialog
    {
        private readonly IGuiContext _context;

        private readonly SurfHostViewModel _viewModel;
        /// <summary>
        /// Maps each action code to its localized caption; built in LoadLanguage and used as the
        /// lookup's data source in LoadData.
        /// </summary>
        private Dictionary<int, string> _modes;

        private CustomButton bOk;
        private CustomButton bCancel;
        private TextEdit teHost;
        private LayoutControl lcMain;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem lciHostIP;
        private LayoutControlItem lciOkButton;
        private LayoutControlItem lciCancelButton;
        private LayoutControlItem lciAction;
        private LookUpEdit leActionType;
        private EmptySpaceItem esi;
        private IContainer components = null;

        /// <summary>
        /// The order matters: controls must exist before their text is set, and _modes must be
        /// filled before LoadData binds the lookup to it.
        /// </summary>
        private SurfHostView(IGuiContext context, SurfHostViewModel viewModel)
        {
            _context = context;
            InitializeComponent();
            _viewModel = viewModel;
            LoadLanguage();
            LoadData();
        }

        private void LoadLanguage()
        {
            SetTextTitle(_context.Tools.GetString(SurfHostDialog.Title));

            lciHostIP.Text = _context.Tools.GetString(SurfHostDialog.Description);

            bCancel.Text = _context.Tools.GetString(FenlaVio.Localization.Common.Cancel);
            bOk.Text = _context.Tools.GetString(FenlaVio.Localization.Common.Ok);

            _modes = new Dictionary<int, string>
            {
                {0, _context.Tools.GetString(SurfHostsView.DontBlock)},
                {1, _context.Tools.GetString(SurfHostsView.Alert)},
                {2, _context.Tools.GetString(SurfHostsView.BlockAndNotify)},
                {3, _context.Tools.GetString(SurfHostsView.BlockSilently)}
            };
        }

        private void LoadData()
        {
            leActionType.SetUpDataSourceAndDropDownRows(_modes);
            // Because the lookup's ValueMember is Key, Mode receives the integer code, so choosing
            // the second entry sets Mode to 1.
            leActionType.AddDataBindings("EditValue", _viewModel, "Mode");
            teHost.AddDataBindings("EditValue", _viewModel, "HostName");
            bOk.AddDataBindings("Enabled", _viewModel, "CanBeSaved");
        }

        private void BOk_Click(object sender, EventArgs e)
        {
            _viewModel.SaveProperties();
            Close();
        }

        private void BCancel_Click(object sender, EventArgs e)
        {
            // Reloads the view model so changes already pushed through the bindings are dropped.
            _viewModel.LoadProperties();
            Close();
        }

        public static bool GetHostValue(IGuiContext context, SurfHostViewModel viewModel)
        {
            bool result;

            // The using block disposes the form once the result has been read.
            using (var SettingView = new SurfHostView(context, viewModel))
            {
                SettingView.TopMost = true;
                result = SettingView.ShowDialog() == DialogResult.OK;
            }

            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SurfHostView));
            bOk = new CustomButton();
            lcMain = new LayoutControl();
            bCancel = new CustomButton();
            teHost = new TextEdit();
            leActionType = new LookUpEdit();
            layoutControlGroup1 = new LayoutControlGroup();
            lciOkButton = new LayoutControlItem();
            lciCancelButton = new LayoutControlItem();
            lciAction = new LayoutControlItem();
            lciHostIP = new LayoutControlItem();
            esi = new EmptySpaceItem();
            ((ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            ((ISupportInitialize)lcMain).BeginInit();
            lcMain.SuspendLayout();
            ((ISupportInitialize)teHost.Properties).BeginInit();
            ((ISupportInitialize)leActionType.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)lciOkButton).BeginInit();
            ((ISupportInitialize)lciCancelButton).BeginInit();
            ((ISupportInitialize)lciAction).BeginInit();
            ((ISupportInitialize)lciHostIP).BeginInit();
            ((ISupportInitialize)esi).BeginInit();
            SuspendLayout();
            // 
            // panelControl2
            // 
            panelControl2.Appearance.BackColor = Color.White;
            panelControl2.Appearance.Options.UseBackColor = true;
            panelControl2.Controls.Add(lcMain);
            panelControl2.Size = new Size(543, 225);
            // 
            // bOk
            // 
            bOk.Appearance.Font = new Font("Segoe UI", 10.5f);
            bOk.Appearance.ForeColor = Color.White;
            bOk.Appearance.Options.UseFont = true;
            bOk.Appearance.Options.UseForeColor = true;
            bOk.AppearanceDisabled.ForeColor = Color.White;
            bOk.AppearanceDisabled.Options.UseForeColor = true;
            bOk.AppearanceHovered.ForeColor = Color.White;
            bOk.AppearanceHovered.Options.UseForeColor = true;
            bOk.AppearancePressed.ForeColor = Color.White;
            bOk.AppearancePressed.Options.UseForeColor = true;
            bOk.DialogResult = DialogResult.OK;
            bOk.Location = new Point(230, 158);
            bOk.MaximumSize = new Size(130, 34);
            bOk.MinimumSize = new Size(130, 34);
            bOk.Name = "bOk";
            bOk.Size = new Size(130, 34);
            bOk.StyleController = lcMain;
            bOk.TabIndex = 1;
            bOk.Text = "Ok";
            bOk.Click += BOk_Click;
            // 
            // lcMain
            // 
            lcMain.Controls.Add(bCancel);
            lcMain.Controls.Add(bOk);
            lcMain.Controls.Add(teHost);
            lcMain.Controls.Add(leActionType);
            lcMain.Dock = DockStyle.Fill;
            lcMain.Location = new Point(0, 0);
            lcMain.Name = "lcMain";
            lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(580, 166, 383, 350);
            lcMain.Root = layoutControlGroup1;
            lcMain.Size = new Size(543, 225);
            lcMain.TabIndex = 4;
            lcMain.Text = "layoutControl1";
            // 
            // bCancel
            // 
            bCancel.Appearance.Font = new Font("Segoe UI", 10.5f);
            bCancel.Appearance.ForeColor = Color.FromArgb(3, 133, 198);
            bCancel.Appearance.Options.UseFont = true;
            bCancel.Appearance.Options.UseForeColor = true;
            bCancel.AppearanceDisabled.ForeColor = Color.FromArgb(203, 232, 249);
            bCancel.AppearanceDisabled.Options.UseForeColor = true;
            bCancel.AppearanceHovered.ForeColor = Color.FromArgb(4, 169, 251);
            bCancel.AppearanceHovered.Options.UseForeColor = true;
            bCancel.AppearancePressed.ForeColor = Color.FromArgb(2, 101, 151);
            bCancel.AppearancePressed.Options.UseForeColor = true;
            bCancel.CustomStyle = CustomStyle.Invert;
            bCancel.DialogResult = DialogResult.Cancel;
            bCancel.Location = new Point(380, 158);
            bCancel.MaximumSize = new Size(130, 34);
            bCancel.MinimumSize = new Size(130, 34);
            bCancel.Name = "bCancel";
            bCancel.Size = new Size(130, 34);
            bCancel.StyleController = lcMain;
            bCancel.TabIndex = 2;
            bCancel.Text = "Cancel";
            bCancel.Click += BCancel_Click;
            // 
            // teHost
            // 
            teHost.Location = new Point(241, 30);
            teHost.MinimumSize = new Size(0, 34);
            teHost.Name = "teHost";
            teHost.Properties.Appearance.Font = new Font("Segoe UI", 10.5f);
            teHost.Properties.Appearance.Options.UseFont = true;
            teHost.Size = new Size(269, 34);
            teHost.StyleController = lcMain;
            teHost.TabIndex = 0;
            // 
            // leActionType
            // 
            leActionType.CausesValidation = false;
            leActionType.Location = new Point(241, 84);
            leActionType.MinimumSize = new Size(0, 34);
            leActionType.Name = "leActionType";
            leActionType.Properties.AllowDropDownWhenReadOnly = DefaultBoolean.True;
            leActionType.Properties.Appearance.BackColor = Color.White;
            leActionType.Properties.Appearance.Font = new Font("Segoe UI", 10.5f);
            leActionType.Properties.Appearance.Options.UseBackColor = true;
            leActionType.Properties.Appearance.Options.UseFont = true;
            leActionType.Properties.AppearanceDisabled.Font = new Font("Segoe UI", 10.5f);
            leActionType.Properties.AppearanceDisabled.Options.UseFont = true;
            leActionType.Properties.AppearanceDropDown.Font = new Font("Segoe UI", 10.5f);
            leActionType.Properties.AppearanceDropDown.Options.UseFont = true;
            leActionType.Properties.AppearanceFocused.Font = new Font("Segoe UI", 10.5f);
            leActionType.Properties.AppearanceFocused.Options.UseFont = true;
            leActionType.Properties.AppearanceReadOnly.Font = new Font("Segoe UI", 10.5f);
            leActionType.Properties.AppearanceReadOnly.Options.UseFont = true;
            leActionType.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, ImageLocation.MiddleLeft, FenlaVio.Properties.Resources.comboboxButton, new KeyShortcut(Keys.None), serializableAppearanceObject1, "", null, null, true)
            });
            leActionType.Properties.Columns.AddRange(new LookUpColumnInfo[]
            {
                new LookUpColumnInfo("Key", "Key", 20, FormatType.None, "", false, HorzAlignment.Default),
                new LookUpColumnInfo("Value", "Value")
            });
            leActionType.Properties.DisplayMember = "Value";
            leActionType.Properties.ValueMember = "Key";
            leActionType.Properties.NullText = "";
            leActionType.Properties.PopupSizeable = false;
            leActionType.Properties.ShowFooter = false;
            leActionType.Properties.ShowHeader = false;
            leActionType.Size = new Size(269, 34);
            leActionType.StyleController = lcMain;
            leActionType.TabIndex = 114;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { lciOkButton, lciCancelButton, lciAction, lciHostIP, esi });
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.OptionsItemText.TextToControlDistance = 20;
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            layoutControlGroup1.Size = new Size(543, 225);
            layoutControlGroup1.TextVisible = false;
            // 
            // lciOkButton
            // 
            lciOkButton.Control = bOk;
            lciOkButton.ControlAlignment = ContentAlignment.MiddleRight;
            lciOkButton.Location = new Point(0, 128);
            lciOkButton.Name = "lciOkButton";
            lciOkButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciOkButton.Size = new Size(347, 54);
            lciOkButton.SizeConstraintsType = SizeConstraintsType.Custom;
            lciOkButton.TextSize = new Size(0, 0);
            lciOkButton.TextVisible = false;
            // 
            // lciCancelButton
            // 
            lciCancelButton.Control = bCancel;
            lciCancelButton.ControlAlignment = ContentAlignment.MiddleRight;
            lciCancelButton.Location = new Point(347, 128);
            lciCancelButton.Name = "lciCancelButton";
            lciCancelButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciCancelButton.Size = new Size(150, 54);
            lciCancelButton.TextSize = new Size(0, 0);
            lciCancelButton.TextVisible = false;
            // 
            // lciAction
            // 
            lciAction.AppearanceItemCaption.Font = new Font("Segoe UI", 10.5f);
            lciAction.AppearanceItemCaption.ForeColor = Color.FromArgb(107, 107, 107);
            lciAction.AppearanceItemCaption.Options.UseFont = true;
            lciAction.AppearanceItemCaption.Options.UseForeColor = true;
            lciAction.Control = leActionType;
            lciAction.Location = new Point(0, 54);
            lciAction.Name = "lciAction";
            lciAction.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciAction.Size = new Size(497, 54);
            lciAction.Text = "Implemented action:";
            lciAction.TextSize = new Size(188, 19);
            // 
            // lciHostIP
            // 
            lciHostIP.AppearanceItemCaption.Font = new Font("Segoe UI", 10.5f);
            lciHostIP.AppearanceItemCaption.ForeColor = Color.FromArgb(107, 107, 107);
            lciHostIP.AppearanceItemCaption.Options.UseFont = true;
            lciHostIP.AppearanceItemCaption.Options.UseForeColor = true;
            lciHostIP.Control = teHost;
            lciHostIP.Location = new Point(0, 0);
            lciHostIP.Name = "lciHostIP";
            lciHostIP.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciHostIP.Size = new Size(497, 54);
            lciHostIP.Text = "Enter host name or IP address:";
            lciHostIP.TextSize = new Size(188, 19);
            // 
            // esi
            // 
            esi.AllowHotTrack = false;
            esi.Location = new Point(0, 108);
            esi.Name = "esi";
            esi.Size = new Size(497, 20);
            esi.TextSize = new Size(0, 0);
            // 
            // SurfHostView
            // 
            AcceptButton = bOk;
            Appearance.BackColor = Color.LightGray;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = bCancel;
            ClientSize = new Size(549, 280);
            CloseBox = true;
            Icon = (Icon)resources.GetObject("$this.Icon");
            LookAndFeel.SkinName = "TorteTec";
            Name = "SurfHostView";
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Enter value";
            ((ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            ((ISupportInitialize)lcMain).EndInit();
            lcMain.ResumeLayout(false);
            ((ISupportInitialize)teHost.Properties).EndInit();
            ((ISupportInitialize)leActionType.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)lciOkButton).EndInit();
            ((ISupportInitialize)lciCancelButton).EndInit();
            ((ISupportInitialize)lciAction).EndInit();
            ((ISupportInitialize)lciHostIP).EndInit();
            ((ISupportInitialize)esi).EndInit();
            ResumeLayout(false);
        }
    }
}
