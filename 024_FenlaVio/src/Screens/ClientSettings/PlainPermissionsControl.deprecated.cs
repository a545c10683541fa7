/*
 * Designer half of the same class: builds a fill-docked panel holding a one-pixel top strip, the
 * property grid filling the middle and a description panel docked at the bottom and bound to the
 * grid. It also hooks the grid's focus, draw, editor and value events to the handlers in the other
 * half.
 */
namespace FenlaVio.Screens.ClientSettings {
    partial class PlainPermissionsControl {
        private DevExpress.XtraEditors.PanelControl pMain;
        private ConfigurablePropertyDescriptionControl propertyDescriptionControl;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGrid;
        private DevExpress.XtraEditors.PanelControl panelControl1;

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
        private void InitializeComponent() {
            pMain = new DevExpress.XtraEditors.PanelControl();
            propertyGrid = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            propertyDescriptionControl = new ConfigurablePropertyDescriptionControl();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(pMain)).BeginInit();
            pMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(propertyGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            SuspendLayout();
            // 
            // pMain
            // 
            pMain.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
            pMain.Appearance.Options.UseFont = true;
            pMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pMain.Controls.Add(panelControl1);
            pMain.Controls.Add(propertyGrid);
            pMain.Controls.Add(propertyDescriptionControl);
            pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            pMain.Location = new System.Drawing.Point(0, 0);
            pMain.Margin = new System.Windows.Forms.Padding(0);
            pMain.Name = "pMain";
            pMain.Size = new System.Drawing.Size(487, 272);
            pMain.TabIndex = 0;
            // 
            // propertyGrid
            // 
            propertyGrid.Appearance.Category.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.Category.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            propertyGrid.Appearance.Category.Options.UseFont = true;
            propertyGrid.Appearance.Category.Options.UseForeColor = true;
            propertyGrid.Appearance.CategoryExpandButton.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.CategoryExpandButton.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            propertyGrid.Appearance.CategoryExpandButton.Options.UseFont = true;
            propertyGrid.Appearance.CategoryExpandButton.Options.UseForeColor = true;
            propertyGrid.Appearance.DisabledRecordValue.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.DisabledRecordValue.Options.UseFont = true;
            propertyGrid.Appearance.DisabledRow.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.DisabledRow.Options.UseFont = true;
            propertyGrid.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.Empty.Options.UseFont = true;
            propertyGrid.Appearance.ExpandButton.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.ExpandButton.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            propertyGrid.Appearance.ExpandButton.Options.UseFont = true;
            propertyGrid.Appearance.ExpandButton.Options.UseForeColor = true;
            propertyGrid.Appearance.FixedLine.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.FixedLine.Options.UseFont = true;
            propertyGrid.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.FocusedCell.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            propertyGrid.Appearance.FocusedCell.Options.UseFont = true;
            propertyGrid.Appearance.FocusedCell.Options.UseForeColor = true;
            propertyGrid.Appearance.FocusedRecord.BackColor = System.Drawing.Color.White;
            propertyGrid.Appearance.FocusedRecord.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.FocusedRecord.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            propertyGrid.Appearance.FocusedRecord.Options.UseBackColor = true;
            propertyGrid.Appearance.FocusedRecord.Options.UseFont = true;
            propertyGrid.Appearance.FocusedRecord.Options.UseForeColor = true;
            propertyGrid.Appearance.FocusedRow.BackColor = System.Drawing.Color.AliceBlue;
            propertyGrid.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            propertyGrid.Appearance.FocusedRow.Options.UseBackColor = true;
            propertyGrid.Appearance.FocusedRow.Options.UseFont = true;
            propertyGrid.Appearance.FocusedRow.Options.UseForeColor = true;
            propertyGrid.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            propertyGrid.Appearance.HideSelectionRow.Options.UseFont = true;
            propertyGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
            propertyGrid.Appearance.HorzLine.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.HorzLine.Options.UseFont = true;
            propertyGrid.Appearance.ModifiedRecordValue.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.ModifiedRecordValue.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            propertyGrid.Appearance.ModifiedRecordValue.Options.UseFont = true;
            propertyGrid.Appearance.ModifiedRecordValue.Options.UseForeColor = true;
            propertyGrid.Appearance.ModifiedRow.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.ModifiedRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            propertyGrid.Appearance.ModifiedRow.Options.UseFont = true;
            propertyGrid.Appearance.ModifiedRow.Options.UseForeColor = true;
            propertyGrid.Appearance.PressedRow.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.PressedRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            propertyGrid.Appearance.PressedRow.Options.UseFont = true;
            propertyGrid.Appearance.PressedRow.Options.UseForeColor = true;
            propertyGrid.Appearance.ReadOnlyRecordValue.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.ReadOnlyRecordValue.Options.UseFont = true;
            propertyGrid.Appearance.ReadOnlyRow.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.ReadOnlyRow.Options.UseFont = true;
            propertyGrid.Appearance.RecordValue.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.RecordValue.Options.UseFont = true;
            propertyGrid.Appearance.RowHeaderPanel.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.RowHeaderPanel.Options.UseFont = true;
            propertyGrid.Appearance.VertLine.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyGrid.Appearance.VertLine.Options.UseFont = true;
            propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            propertyGrid.Location = new System.Drawing.Point(0, 0);
            propertyGrid.LookAndFeel.SkinName = "TorteTec";
            propertyGrid.Margin = new System.Windows.Forms.Padding(3, 2, 3, 8);
            propertyGrid.Name = "propertyGrid";
            propertyGrid.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            propertyGrid.OptionsBehavior.ResizeRowValues = false;
            propertyGrid.OptionsView.ShowFocusedFrame = false;
            propertyGrid.OptionsView.ShowVertLines = false;
            propertyGrid.ShowButtonMode = DevExpress.XtraVerticalGrid.ShowButtonModeEnum.ShowForFocusedRow;
            propertyGrid.Size = new System.Drawing.Size(487, 226);
            propertyGrid.TabIndex = 25;
            propertyGrid.TreeButtonStyle = DevExpress.XtraVerticalGrid.TreeButtonStyle.VisualStudio;
            propertyGrid.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(propertyGrid_FocusedRowChanged);
            propertyGrid.CustomDrawRowHeaderCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventHandler(propertyGrid_CustomDrawRowHeaderCell);
            propertyGrid.CustomDrawRowValueCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventHandler(propertyGrid_CustomDrawRowValueCell);
            propertyGrid.ShownEditor += new System.EventHandler(propertyGrid_ShownEditor);
            propertyGrid.CellValueChanging += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(propertyGrid_CellValueChanging);
            propertyGrid.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(propertyGrid_CellValueChanged);
            // 
            // propertyDescriptionControl
            // 
            propertyDescriptionControl.Appearance.Caption.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            propertyDescriptionControl.Appearance.Caption.Options.UseFont = true;
            propertyDescriptionControl.Appearance.Description.Font = new System.Drawing.Font("Segoe UI", 8F);
            propertyDescriptionControl.Appearance.Description.Options.UseFont = true;
            propertyDescriptionControl.Appearance.Panel.BackColor = System.Drawing.Color.White;
            propertyDescriptionControl.Appearance.Panel.BorderColor = System.Drawing.Color.FromArgb(3, 133, 198);
            propertyDescriptionControl.Appearance.Panel.Options.UseBackColor = true;
            propertyDescriptionControl.Appearance.Panel.Options.UseBorderColor = true;
            propertyDescriptionControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            propertyDescriptionControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            propertyDescriptionControl.Location = new System.Drawing.Point(0, 226);
            propertyDescriptionControl.LookAndFeel.SkinName = "TorteTec";
            propertyDescriptionControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            propertyDescriptionControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            propertyDescriptionControl.Name = "propertyDescriptionControl";
            propertyDescriptionControl.PropertyGrid = propertyGrid;
            propertyDescriptionControl.Size = new System.Drawing.Size(487, 46);
            propertyDescriptionControl.TabIndex = 26;
            propertyDescriptionControl.TabStop = false;
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(487, 1);
            panelControl1.TabIndex = 29;
            // 
            // PlainPermissionsControl
            // 
            Appearance.BackColor = System.Drawing.Color.White;
            Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(pMain);
            Name = "PlainPermissionsControl";
            Size = new System.Drawing.Size(487, 272);
            ((System.ComponentModel.ISupportInitialize)(pMain)).EndInit();
            pMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(propertyGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
