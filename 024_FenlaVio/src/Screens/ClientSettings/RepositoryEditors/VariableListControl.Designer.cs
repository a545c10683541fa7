namespace FenlaVio.Screens.ClientSettings.RepositoryEditors
{
    partial class VariableListControl
    {
        /// <summary>
        ///  Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pMain = new DevExpress.XtraEditors.PanelControl();
            this.gcVariables = new DevExpress.XtraGrid.GridControl();
            this.dgvVariables = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcVariable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValue = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pMain)).BeginInit();
            this.pMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcVariables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVariables)).BeginInit();
            this.SuspendLayout();
            // 
            // pMain
            // 
            this.pMain.Controls.Add(this.gcVariables);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 0);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(614, 254);
            this.pMain.TabIndex = 0;
            // 
            // gcVariables
            // 
            this.gcVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcVariables.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcVariables.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcVariables.Location = new System.Drawing.Point(2, 2);
            this.gcVariables.LookAndFeel.SkinName = "TorteTec";
            this.gcVariables.MainView = this.dgvVariables;
            this.gcVariables.Name = "gcVariables";
            this.gcVariables.Size = new System.Drawing.Size(610, 250);
            this.gcVariables.TabIndex = 4;
            this.gcVariables.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvVariables});
            // 
            // dgvVariables
            // 
            this.dgvVariables.ActiveFilterEnabled = false;
            this.dgvVariables.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.dgvVariables.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.dgvVariables.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.dgvVariables.Appearance.DetailTip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.DetailTip.Options.UseFont = true;
            this.dgvVariables.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.dgvVariables.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.Empty.Options.UseBackColor = true;
            this.dgvVariables.Appearance.Empty.Options.UseFont = true;
            this.dgvVariables.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.EvenRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvVariables.Appearance.EvenRow.Options.UseFont = true;
            this.dgvVariables.Appearance.EvenRow.Options.UseForeColor = true;
            this.dgvVariables.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.FilterCloseButton.Options.UseFont = true;
            this.dgvVariables.Appearance.FilterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.FilterPanel.Options.UseFont = true;
            this.dgvVariables.Appearance.FixedLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.FixedLine.Options.UseFont = true;
            this.dgvVariables.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.FocusedCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvVariables.Appearance.FocusedCell.Options.UseFont = true;
            this.dgvVariables.Appearance.FocusedCell.Options.UseForeColor = true;
            this.dgvVariables.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvVariables.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvVariables.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvVariables.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvVariables.Appearance.FocusedRow.Options.UseFont = true;
            this.dgvVariables.Appearance.FocusedRow.Options.UseForeColor = true;
            this.dgvVariables.Appearance.FooterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvVariables.Appearance.FooterPanel.Options.UseFont = true;
            this.dgvVariables.Appearance.FooterPanel.Options.UseForeColor = true;
            this.dgvVariables.Appearance.GroupButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.GroupButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvVariables.Appearance.GroupButton.Options.UseFont = true;
            this.dgvVariables.Appearance.GroupButton.Options.UseForeColor = true;
            this.dgvVariables.Appearance.GroupFooter.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvVariables.Appearance.GroupFooter.Options.UseFont = true;
            this.dgvVariables.Appearance.GroupFooter.Options.UseForeColor = true;
            this.dgvVariables.Appearance.GroupPanel.BackColor = System.Drawing.Color.White;
            this.dgvVariables.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.GroupPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvVariables.Appearance.GroupPanel.Options.UseBackColor = true;
            this.dgvVariables.Appearance.GroupPanel.Options.UseFont = true;
            this.dgvVariables.Appearance.GroupPanel.Options.UseForeColor = true;
            this.dgvVariables.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.GroupRow.Options.UseFont = true;
            this.dgvVariables.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.White;
            this.dgvVariables.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvVariables.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.dgvVariables.Appearance.HeaderPanel.Options.UseFont = true;
            this.dgvVariables.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.dgvVariables.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvVariables.Appearance.HideSelectionRow.Options.UseFont = true;
            this.dgvVariables.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.dgvVariables.Appearance.HorzLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.HorzLine.Options.UseFont = true;
            this.dgvVariables.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.OddRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvVariables.Appearance.OddRow.Options.UseFont = true;
            this.dgvVariables.Appearance.OddRow.Options.UseForeColor = true;
            this.dgvVariables.Appearance.Preview.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.Preview.Options.UseFont = true;
            this.dgvVariables.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.dgvVariables.Appearance.Row.BackColor2 = System.Drawing.Color.White;
            this.dgvVariables.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dgvVariables.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvVariables.Appearance.Row.Options.UseBackColor = true;
            this.dgvVariables.Appearance.Row.Options.UseFont = true;
            this.dgvVariables.Appearance.Row.Options.UseForeColor = true;
            this.dgvVariables.Appearance.RowSeparator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.RowSeparator.ForeColor = System.Drawing.Color.White;
            this.dgvVariables.Appearance.RowSeparator.Options.UseFont = true;
            this.dgvVariables.Appearance.RowSeparator.Options.UseForeColor = true;
            this.dgvVariables.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvVariables.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvVariables.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dgvVariables.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvVariables.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvVariables.Appearance.SelectedRow.Options.UseFont = true;
            this.dgvVariables.Appearance.SelectedRow.Options.UseForeColor = true;
            this.dgvVariables.Appearance.TopNewRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.TopNewRow.Options.UseFont = true;
            this.dgvVariables.Appearance.VertLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.VertLine.ForeColor = System.Drawing.Color.White;
            this.dgvVariables.Appearance.VertLine.Options.UseFont = true;
            this.dgvVariables.Appearance.VertLine.Options.UseForeColor = true;
            this.dgvVariables.Appearance.ViewCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvVariables.Appearance.ViewCaption.Options.UseFont = true;
            this.dgvVariables.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcVariable,
            this.gcValue});
            this.dgvVariables.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.dgvVariables.GridControl = this.gcVariables;
            this.dgvVariables.Name = "dgvVariables";
            this.dgvVariables.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.dgvVariables.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.dgvVariables.OptionsBehavior.Editable = false;
            this.dgvVariables.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.dgvVariables.OptionsBehavior.ReadOnly = true;
            this.dgvVariables.OptionsCustomization.AllowFilter = false;
            this.dgvVariables.OptionsCustomization.AllowGroup = false;
            this.dgvVariables.OptionsHint.ShowCellHints = false;
            this.dgvVariables.OptionsHint.ShowColumnHeaderHints = false;
            this.dgvVariables.OptionsHint.ShowFooterHints = false;
            this.dgvVariables.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvVariables.OptionsSelection.EnableAppearanceHideSelection = false;
            this.dgvVariables.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.dgvVariables.OptionsSelection.UseIndicatorForSelection = false;
            this.dgvVariables.OptionsView.ShowGroupPanel = false;
            this.dgvVariables.OptionsView.ShowIndicator = false;
            this.dgvVariables.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.dgvVariables.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.dgvVariables_RowClick);
            // 
            // gcVariable
            // 
            this.gcVariable.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcVariable.AppearanceCell.Options.UseFont = true;
            this.gcVariable.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gcVariable.AppearanceHeader.Options.UseFont = true;
            this.gcVariable.Caption = "Variable";
            this.gcVariable.FieldName = "Item1";
            this.gcVariable.MinWidth = 200;
            this.gcVariable.Name = "gcVariable";
            this.gcVariable.Visible = true;
            this.gcVariable.VisibleIndex = 0;
            this.gcVariable.Width = 200;
            // 
            // gcValue
            // 
            this.gcValue.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcValue.AppearanceCell.Options.UseFont = true;
            this.gcValue.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcValue.AppearanceHeader.Options.UseFont = true;
            this.gcValue.Caption = "Current value on the computer";
            this.gcValue.FieldName = "Item2";
            this.gcValue.Name = "gcValue";
            this.gcValue.Visible = true;
            this.gcValue.VisibleIndex = 1;
            this.gcValue.Width = 807;
            // 
            // VariableListControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pMain);
            this.Name = "VariableListControl";
            this.Size = new System.Drawing.Size(614, 254);
            ((System.ComponentModel.ISupportInitialize)(this.pMain)).EndInit();
            this.pMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcVariables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVariables)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.PanelControl pMain;
        private DevExpress.XtraGrid.GridControl gcVariables;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvVariables;
        private DevExpress.XtraGrid.Columns.GridColumn gcVariable;
        private DevExpress.XtraGrid.Columns.GridColumn gcValue;
    }
}
