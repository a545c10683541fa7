using System.Collections.Generic;
using FenlaVio.Extensions;
using FenlaVio.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableSurfHosts
{
    partial class SurfHostListView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcHosts = new DevExpress.XtraGrid.GridControl();
            this.gHosts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcHost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rileMode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.lcMain = new DevExpress.XtraLayout.LayoutControl();
            this.teHost = new DevExpress.XtraEditors.TextEdit();
            this.bDeleteRule = new FenlaVio.Controls.CustomButton();
            this.bEditRule = new FenlaVio.Controls.CustomButton();
            this.bAddNewRule = new FenlaVio.Controls.CustomButton();
            this.lcgMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciHostList = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFilterHost = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddRule = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEditRule = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeleteRule = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.gcHosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gHosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rileMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).BeginInit();
            this.lcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teHost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHostList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFilterHost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddRule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditRule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteRule)).BeginInit();
            this.SuspendLayout();
            // 
            // gcHosts
            // 
            this.gcHosts.Location = new System.Drawing.Point(20, 74);
            this.gcHosts.LookAndFeel.SkinName = "TorteTec";
            this.gcHosts.MainView = this.gHosts;
            this.gcHosts.Name = "gcHosts";
            this.gcHosts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rileMode});
            this.gcHosts.Size = new System.Drawing.Size(630, 321);
            this.gcHosts.TabIndex = 1;
            this.gcHosts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gHosts});
            // 
            // gHosts
            // 
            this.gHosts.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gHosts.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gHosts.Appearance.FilterPanel.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gHosts.Appearance.FilterPanel.Options.UseFont = true;
            this.gHosts.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gHosts.Appearance.FocusedRow.Options.UseFont = true;
            this.gHosts.Appearance.FooterPanel.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gHosts.Appearance.FooterPanel.Options.UseFont = true;
            this.gHosts.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gHosts.Appearance.GroupPanel.Options.UseFont = true;
            this.gHosts.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gHosts.Appearance.GroupRow.Options.UseFont = true;
            this.gHosts.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gHosts.Appearance.HeaderPanel.Options.UseFont = true;
            this.gHosts.Appearance.Preview.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gHosts.Appearance.Preview.Options.UseFont = true;
            this.gHosts.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gHosts.Appearance.Row.Options.UseFont = true;
            this.gHosts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcHost,
            this.gcMode});
            this.gHosts.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gHosts.GridControl = this.gcHosts;
            this.gHosts.Name = "gHosts";
            this.gHosts.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gHosts.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gHosts.OptionsBehavior.Editable = false;
            this.gHosts.OptionsCustomization.AllowSort = false;
            this.gHosts.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gHosts.OptionsFilter.AllowFilterEditor = false;
            this.gHosts.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gHosts.OptionsFilter.AllowMRUFilterList = false;
            this.gHosts.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gHosts.OptionsFilter.FilterEditorUseMenuForOperandsAndOperators = false;
            this.gHosts.OptionsFilter.ShowAllTableValuesInCheckedFilterPopup = false;
            this.gHosts.OptionsMenu.EnableColumnMenu = false;
            this.gHosts.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gHosts.OptionsPrint.EnableAppearanceEvenRow = true;
            this.gHosts.OptionsPrint.PrintDetails = true;
            this.gHosts.OptionsPrint.PrintFilterInfo = true;
            this.gHosts.OptionsPrint.PrintPreview = true;
            this.gHosts.OptionsPrint.PrintSelectedRowsOnly = true;
            this.gHosts.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gHosts.OptionsSelection.MultiSelect = true;
            this.gHosts.OptionsView.ShowGroupPanel = false;
            this.gHosts.OptionsView.ShowIndicator = false;
            // 
            // gcHost
            // 
            this.gcHost.Caption = "Host";
            this.gcHost.FieldName = "HostName";
            this.gcHost.Name = "gcHost";
            this.gcHost.Visible = true;
            this.gcHost.VisibleIndex = 0;
            this.gcHost.Width = 415;
            // 
            // gcMode
            // 
            this.gcMode.AppearanceCell.Options.UseTextOptions = true;
            this.gcMode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcMode.AppearanceHeader.Options.UseTextOptions = true;
            this.gcMode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcMode.Caption = "Mode";
            this.gcMode.ColumnEdit = this.rileMode;
            this.gcMode.FieldName = "Mode";
            this.gcMode.Name = "gcMode";
            this.gcMode.OptionsColumn.AllowIncrementalSearch = false;
            this.gcMode.OptionsColumn.ShowInCustomizationForm = false;
            this.gcMode.Visible = true;
            this.gcMode.VisibleIndex = 1;
            this.gcMode.Width = 186;
            // 
            // rileMode
            // 
            this.rileMode.AutoHeight = false;
            this.rileMode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rileMode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "Key", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value")});
            this.rileMode.Name = "rileMode";
            // 
            // lcMain
            // 
            this.lcMain.Controls.Add(this.teHost);
            this.lcMain.Controls.Add(this.bDeleteRule);
            this.lcMain.Controls.Add(this.bEditRule);
            this.lcMain.Controls.Add(this.bAddNewRule);
            this.lcMain.Controls.Add(this.gcHosts);
            this.lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcMain.Location = new System.Drawing.Point(0, 0);
            this.lcMain.Name = "lcMain";
            this.lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(801, 273, 525, 350);
            this.lcMain.Root = this.lcgMain;
            this.lcMain.Size = new System.Drawing.Size(670, 469);
            this.lcMain.TabIndex = 2;
            this.lcMain.Text = "layoutControl1";
            // 
            // teHost
            // 
            this.teHost.Location = new System.Drawing.Point(20, 20);
            this.teHost.MinimumSize = new System.Drawing.Size(0, 34);
            this.teHost.Name = "teHost";
            this.teHost.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teHost.Properties.Appearance.Options.UseFont = true;
            this.teHost.Properties.NullValuePrompt = "Type to search";
            this.teHost.Properties.NullValuePromptShowForEmptyValue = true;
            this.teHost.Size = new System.Drawing.Size(630, 26);
            this.teHost.StyleController = this.lcMain;
            this.teHost.TabIndex = 107;
            // 
            // bDeleteRule
            // 
            this.bDeleteRule.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bDeleteRule.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bDeleteRule.Appearance.Options.UseFont = true;
            this.bDeleteRule.Appearance.Options.UseForeColor = true;
            this.bDeleteRule.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bDeleteRule.AppearanceDisabled.Options.UseForeColor = true;
            this.bDeleteRule.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bDeleteRule.AppearanceHovered.Options.UseForeColor = true;
            this.bDeleteRule.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bDeleteRule.AppearancePressed.Options.UseForeColor = true;
            this.bDeleteRule.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bDeleteRule.Location = new System.Drawing.Point(510, 415);
            this.bDeleteRule.MaximumSize = new System.Drawing.Size(140, 0);
            this.bDeleteRule.MinimumSize = new System.Drawing.Size(140, 34);
            this.bDeleteRule.Name = "bDeleteRule";
            this.bDeleteRule.Size = new System.Drawing.Size(140, 34);
            this.bDeleteRule.StyleController = this.lcMain;
            this.bDeleteRule.TabIndex = 106;
            this.bDeleteRule.Text = "Delete rule";
            // 
            // bEditRule
            // 
            this.bEditRule.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bEditRule.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bEditRule.Appearance.Options.UseFont = true;
            this.bEditRule.Appearance.Options.UseForeColor = true;
            this.bEditRule.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bEditRule.AppearanceDisabled.Options.UseForeColor = true;
            this.bEditRule.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bEditRule.AppearanceHovered.Options.UseForeColor = true;
            this.bEditRule.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bEditRule.AppearancePressed.Options.UseForeColor = true;
            this.bEditRule.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bEditRule.Location = new System.Drawing.Point(350, 415);
            this.bEditRule.MaximumSize = new System.Drawing.Size(140, 0);
            this.bEditRule.MinimumSize = new System.Drawing.Size(140, 34);
            this.bEditRule.Name = "bEditRule";
            this.bEditRule.Size = new System.Drawing.Size(140, 34);
            this.bEditRule.StyleController = this.lcMain;
            this.bEditRule.TabIndex = 105;
            this.bEditRule.Text = "Edit rule";
            // 
            // bAddNewRule
            // 
            this.bAddNewRule.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bAddNewRule.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bAddNewRule.Appearance.Options.UseFont = true;
            this.bAddNewRule.Appearance.Options.UseForeColor = true;
            this.bAddNewRule.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bAddNewRule.AppearanceDisabled.Options.UseForeColor = true;
            this.bAddNewRule.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bAddNewRule.AppearanceHovered.Options.UseForeColor = true;
            this.bAddNewRule.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bAddNewRule.AppearancePressed.Options.UseForeColor = true;
            this.bAddNewRule.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bAddNewRule.Location = new System.Drawing.Point(190, 415);
            this.bAddNewRule.MaximumSize = new System.Drawing.Size(140, 0);
            this.bAddNewRule.MinimumSize = new System.Drawing.Size(140, 34);
            this.bAddNewRule.Name = "bAddNewRule";
            this.bAddNewRule.Size = new System.Drawing.Size(140, 34);
            this.bAddNewRule.StyleController = this.lcMain;
            this.bAddNewRule.TabIndex = 103;
            this.bAddNewRule.Text = "Add new rule";
            // 
            // lcgMain
            // 
            this.lcgMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.lcgMain.GroupBordersVisible = false;
            this.lcgMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciHostList,
            this.lciFilterHost,
            this.lciAddRule,
            this.lciEditRule,
            this.lciDeleteRule});
            this.lcgMain.Location = new System.Drawing.Point(0, 0);
            this.lcgMain.Name = "Root";
            this.lcgMain.Size = new System.Drawing.Size(670, 469);
            this.lcgMain.TextVisible = false;
            // 
            // lciHostList
            // 
            this.lciHostList.Control = this.gcHosts;
            this.lciHostList.Location = new System.Drawing.Point(0, 54);
            this.lciHostList.Name = "lciHostList";
            this.lciHostList.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciHostList.Size = new System.Drawing.Size(650, 341);
            this.lciHostList.TextSize = new System.Drawing.Size(0, 0);
            this.lciHostList.TextVisible = false;
            // 
            // lciFilterHost
            // 
            this.lciFilterHost.Control = this.teHost;
            this.lciFilterHost.Location = new System.Drawing.Point(0, 0);
            this.lciFilterHost.Name = "lciFilterHost";
            this.lciFilterHost.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciFilterHost.Size = new System.Drawing.Size(650, 54);
            this.lciFilterHost.TextSize = new System.Drawing.Size(0, 0);
            this.lciFilterHost.TextVisible = false;
            // 
            // lciAddRule
            // 
            this.lciAddRule.Control = this.bAddNewRule;
            this.lciAddRule.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciAddRule.Location = new System.Drawing.Point(0, 395);
            this.lciAddRule.Name = "lciAddRule";
            this.lciAddRule.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciAddRule.Size = new System.Drawing.Size(330, 54);
            this.lciAddRule.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciAddRule.TextSize = new System.Drawing.Size(0, 0);
            this.lciAddRule.TextVisible = false;
            // 
            // lciEditRule
            // 
            this.lciEditRule.Control = this.bEditRule;
            this.lciEditRule.Location = new System.Drawing.Point(330, 395);
            this.lciEditRule.Name = "lciEditRule";
            this.lciEditRule.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciEditRule.Size = new System.Drawing.Size(160, 54);
            this.lciEditRule.TextSize = new System.Drawing.Size(0, 0);
            this.lciEditRule.TextVisible = false;
            // 
            // lciDeleteRule
            // 
            this.lciDeleteRule.Control = this.bDeleteRule;
            this.lciDeleteRule.Location = new System.Drawing.Point(490, 395);
            this.lciDeleteRule.Name = "lciDeleteRule";
            this.lciDeleteRule.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciDeleteRule.Size = new System.Drawing.Size(160, 54);
            this.lciDeleteRule.TextSize = new System.Drawing.Size(0, 0);
            this.lciDeleteRule.TextVisible = false;
            // 
            // SurfHostListView
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.lcMain);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MinimumSize = new System.Drawing.Size(300, 150);
            this.Name = "SurfHostListView";
            this.Size = new System.Drawing.Size(670, 469);
            ((System.ComponentModel.ISupportInitialize)(this.gcHosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gHosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rileMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).EndInit();
            this.lcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teHost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHostList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFilterHost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddRule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditRule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteRule)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcHosts;
        private DevExpress.XtraGrid.Views.Grid.GridView gHosts;
        private GridColumn gcHost;
        private GridColumn gcMode;
        private DevExpress.XtraLayout.LayoutControl lcMain;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMain;
        private DevExpress.XtraLayout.LayoutControlItem lciHostList;
        private Controls.CustomButton bAddNewRule;
        private DevExpress.XtraLayout.LayoutControlItem lciAddRule;
        private Controls.CustomButton bDeleteRule;
        private Controls.CustomButton bEditRule;
        private DevExpress.XtraLayout.LayoutControlItem lciDeleteRule;
        private DevExpress.XtraLayout.LayoutControlItem lciEditRule;
        private TextEdit teHost;
        private DevExpress.XtraLayout.LayoutControlItem lciFilterHost;
        private RepositoryItemLookUpEdit rileMode;
    }
}
