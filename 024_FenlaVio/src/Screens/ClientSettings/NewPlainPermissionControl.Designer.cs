namespace FenlaVio.Screens.ClientSettings
{
    partial class NewPlainPermissionControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pMain = new DevExpress.XtraEditors.PanelControl();
            this.xtraScrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.propertyGrid = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.propertyDescriptionControl = new ConfigurablePropertyDescriptionControl();
            ((System.ComponentModel.ISupportInitialize)(this.pMain)).BeginInit();
            this.pMain.SuspendLayout();
            this.xtraScrollableControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // pMain
            // 
            this.pMain.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.pMain.Appearance.Options.UseFont = true;
            this.pMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pMain.Controls.Add(this.xtraScrollableControl);
            this.pMain.Controls.Add(this.panelControl1);
            this.pMain.Controls.Add(this.propertyDescriptionControl);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 0);
            this.pMain.Margin = new System.Windows.Forms.Padding(0);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(487, 275);
            this.pMain.TabIndex = 0;
            // 
            // xtraScrollableControl
            // 
            this.xtraScrollableControl.Controls.Add(this.propertyGrid);
            this.xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl.Location = new System.Drawing.Point(0, 1);
            this.xtraScrollableControl.Name = "xtraScrollableControl";
            this.xtraScrollableControl.Size = new System.Drawing.Size(487, 228);
            this.xtraScrollableControl.TabIndex = 29;
            // 
            // propertyGrid
            // 
            this.propertyGrid.Appearance.Category.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.Category.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.propertyGrid.Appearance.Category.Options.UseFont = true;
            this.propertyGrid.Appearance.Category.Options.UseForeColor = true;
            this.propertyGrid.Appearance.CategoryExpandButton.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.CategoryExpandButton.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.propertyGrid.Appearance.CategoryExpandButton.Options.UseFont = true;
            this.propertyGrid.Appearance.CategoryExpandButton.Options.UseForeColor = true;
            this.propertyGrid.Appearance.DisabledRecordValue.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.DisabledRecordValue.Options.UseFont = true;
            this.propertyGrid.Appearance.DisabledRow.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.DisabledRow.Options.UseFont = true;
            this.propertyGrid.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.Empty.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.propertyGrid.Appearance.Empty.Options.UseFont = true;
            this.propertyGrid.Appearance.Empty.Options.UseForeColor = true;
            this.propertyGrid.Appearance.ExpandButton.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.propertyGrid.Appearance.ExpandButton.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.ExpandButton.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.propertyGrid.Appearance.ExpandButton.Options.UseBackColor = true;
            this.propertyGrid.Appearance.ExpandButton.Options.UseFont = true;
            this.propertyGrid.Appearance.ExpandButton.Options.UseForeColor = true;
            this.propertyGrid.Appearance.FixedLine.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.FixedLine.Options.UseFont = true;
            this.propertyGrid.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.FocusedCell.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.propertyGrid.Appearance.FocusedCell.Options.UseFont = true;
            this.propertyGrid.Appearance.FocusedCell.Options.UseForeColor = true;
            this.propertyGrid.Appearance.FocusedRecord.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.FocusedRecord.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.propertyGrid.Appearance.FocusedRecord.Options.UseFont = true;
            this.propertyGrid.Appearance.FocusedRecord.Options.UseForeColor = true;
            this.propertyGrid.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 239, 255);
            this.propertyGrid.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.propertyGrid.Appearance.FocusedRow.Options.UseBackColor = true;
            this.propertyGrid.Appearance.FocusedRow.Options.UseFont = true;
            this.propertyGrid.Appearance.FocusedRow.Options.UseForeColor = true;
            this.propertyGrid.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(217, 239, 255);
            this.propertyGrid.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.propertyGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.propertyGrid.Appearance.HideSelectionRow.Options.UseFont = true;
            this.propertyGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.propertyGrid.Appearance.HorzLine.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.HorzLine.Options.UseFont = true;
            this.propertyGrid.Appearance.ModifiedRecordValue.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.ModifiedRecordValue.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.propertyGrid.Appearance.ModifiedRecordValue.Options.UseFont = true;
            this.propertyGrid.Appearance.ModifiedRecordValue.Options.UseForeColor = true;
            this.propertyGrid.Appearance.ModifiedRow.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.ModifiedRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.propertyGrid.Appearance.ModifiedRow.Options.UseFont = true;
            this.propertyGrid.Appearance.ModifiedRow.Options.UseForeColor = true;
            this.propertyGrid.Appearance.PressedRow.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.PressedRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.propertyGrid.Appearance.PressedRow.Options.UseFont = true;
            this.propertyGrid.Appearance.PressedRow.Options.UseForeColor = true;
            this.propertyGrid.Appearance.ReadOnlyRecordValue.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.ReadOnlyRecordValue.Options.UseFont = true;
            this.propertyGrid.Appearance.ReadOnlyRow.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.ReadOnlyRow.Options.UseFont = true;
            this.propertyGrid.Appearance.RecordValue.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.RecordValue.Options.UseFont = true;
            this.propertyGrid.Appearance.RowHeaderPanel.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.RowHeaderPanel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.propertyGrid.Appearance.RowHeaderPanel.Options.UseFont = true;
            this.propertyGrid.Appearance.RowHeaderPanel.Options.UseForeColor = true;
            this.propertyGrid.Appearance.VertLine.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyGrid.Appearance.VertLine.Options.UseFont = true;
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyGrid.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid.LookAndFeel.SkinName = "TempTorteTec";
            this.propertyGrid.Margin = new System.Windows.Forms.Padding(3, 2, 3, 8);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this.propertyGrid.OptionsBehavior.ResizeRowValues = false;
            this.propertyGrid.OptionsView.ShowFocusedFrame = false;
            this.propertyGrid.OptionsView.ShowRootCategories = false;
            this.propertyGrid.OptionsView.ShowVertLines = false;
            this.propertyGrid.ScrollsStyle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.propertyGrid.ScrollVisibility = DevExpress.XtraVerticalGrid.PGridScrollVisibility.Never;
            this.propertyGrid.ShowButtonMode = DevExpress.XtraVerticalGrid.ShowButtonModeEnum.ShowForFocusedRow;
            this.propertyGrid.Size = new System.Drawing.Size(487, 225);
            this.propertyGrid.TabIndex = 27;
            this.propertyGrid.TreeButtonStyle = DevExpress.XtraVerticalGrid.TreeButtonStyle.TreeView;
            this.propertyGrid.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.PropertyGrid_FocusedRowChanged);
            this.propertyGrid.CustomDrawRowHeaderCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventHandler(this.propertyGrid_CustomDrawRowHeaderCell);
            this.propertyGrid.CustomDrawRowValueCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventHandler(this.propertyGrid_CustomDrawRowValueCell);
            this.propertyGrid.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.propertyGrid_ShowingEditor);
            this.propertyGrid.ShownEditor += new System.EventHandler(this.propertyGrid_ShownEditor);
            this.propertyGrid.CellValueChanging += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGrid_CellValueChanging);
            this.propertyGrid.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGrid_CellValueChanged);
            this.propertyGrid.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.propertyGrid_ValidatingEditor);
            this.propertyGrid.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.propertyGrid_InvalidValueException);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(487, 1);
            this.panelControl1.TabIndex = 28;
            // 
            // propertyDescriptionControl
            // 
            this.propertyDescriptionControl.Appearance.Caption.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.propertyDescriptionControl.Appearance.Caption.Options.UseFont = true;
            this.propertyDescriptionControl.Appearance.Description.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.propertyDescriptionControl.Appearance.Description.Options.UseFont = true;
            this.propertyDescriptionControl.Appearance.Description.Options.UseTextOptions = true;
            this.propertyDescriptionControl.Appearance.Description.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.propertyDescriptionControl.Appearance.Panel.BackColor = System.Drawing.Color.White;
            this.propertyDescriptionControl.Appearance.Panel.BorderColor = System.Drawing.Color.FromArgb(3, 133, 198);
            this.propertyDescriptionControl.Appearance.Panel.Options.UseBackColor = true;
            this.propertyDescriptionControl.Appearance.Panel.Options.UseBorderColor = true;
            this.propertyDescriptionControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.propertyDescriptionControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.propertyDescriptionControl.Location = new System.Drawing.Point(0, 229);
            this.propertyDescriptionControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.propertyDescriptionControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.propertyDescriptionControl.MaximumSize = new System.Drawing.Size(0, 46);
            this.propertyDescriptionControl.Name = "propertyDescriptionControl";
            this.propertyDescriptionControl.PropertyGrid = this.propertyGrid;
            this.propertyDescriptionControl.Size = new System.Drawing.Size(487, 46);
            this.propertyDescriptionControl.TabIndex = 26;
            this.propertyDescriptionControl.TabStop = false;
            // 
            // NewPlainPermissionControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.pMain);
            this.Name = "PlainSettingsControl";
            this.Size = new System.Drawing.Size(487, 275);
            ((System.ComponentModel.ISupportInitialize)(this.pMain)).EndInit();
            this.pMain.ResumeLayout(false);
            this.xtraScrollableControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pMain;
        private ConfigurablePropertyDescriptionControl propertyDescriptionControl;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        protected DevExpress.XtraVerticalGrid.PropertyGridControl propertyGrid;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl;
    }
}
