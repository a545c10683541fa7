using FenlaVio.Controls.GridControlFolder;
using DevExpress.Utils;
using DevExpress.XtraGrid;

namespace FenlaVio.Screens.DataGrid
{
    partial class DataGridViewScreen<TItem>
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private CustomGridControl gridControl;
        private CustomGridView gridView;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;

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
            this.gridControl = new CustomGridControl();
            this.gridView = new CustomGridView();
            this.gridColumn2 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemHyperLinkEdit1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();

            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemLookUpEdit1});
            this.gridControl.Size = new System.Drawing.Size(796, 483);
            this.gridControl.TabIndex = 1;
            this.gridControl.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            
            // 
            // Grid View
            // 
            this.gridView.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gridView.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.gridView.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.gridView.Appearance.DetailTip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.DetailTip.Options.UseFont = true;
            this.gridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.Empty.Options.UseFont = true;
            this.gridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridView.Appearance.EvenRow.Options.UseFont = true;
            this.gridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridView.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.FilterCloseButton.Options.UseFont = true;
            this.gridView.Appearance.FilterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.FilterPanel.Options.UseFont = true;
            this.gridView.Appearance.FixedLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.FixedLine.Options.UseFont = true;
            this.gridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.FocusedCell.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridView.Appearance.FocusedCell.Options.UseFont = true;
            this.gridView.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridView.Appearance.FocusedRow.Options.UseFont = true;
            this.gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView.Appearance.FooterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridView.Appearance.FooterPanel.Options.UseFont = true;
            this.gridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView.Appearance.GroupButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridView.Appearance.GroupButton.Options.UseFont = true;
            this.gridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.gridView.Appearance.GroupFooter.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridView.Appearance.GroupFooter.Options.UseFont = true;
            this.gridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridView.Appearance.GroupPanel.Options.UseFont = true;
            this.gridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.GroupRow.Options.UseFont = true;
            this.gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridView.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridView.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView.Appearance.HorzLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.HorzLine.Options.UseFont = true;
            this.gridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.OddRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridView.Appearance.OddRow.Options.UseFont = true;
            this.gridView.Appearance.OddRow.Options.UseForeColor = true;
            this.gridView.Appearance.Preview.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.Preview.Options.UseFont = true;
            this.gridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridView.Appearance.Row.Options.UseFont = true;
            this.gridView.Appearance.Row.Options.UseForeColor = true;
            this.gridView.Appearance.RowSeparator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.RowSeparator.Options.UseFont = true;
            this.gridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridView.Appearance.SelectedRow.Options.UseFont = true;
            this.gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView.Appearance.TopNewRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.TopNewRow.Options.UseFont = true;
            this.gridView.Appearance.VertLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.VertLine.Options.UseFont = true;

            this.gridView.Appearance.ViewCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridView.Appearance.ViewCaption.Options.UseFont = true;
            this.gridView.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn3});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
           
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridColumn2.AppearanceCell.Options.UseFont = true;
            this.gridColumn2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridColumn2.AppearanceHeader.Options.UseFont = true;
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 30;
            
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridColumn3.AppearanceCell.Options.UseFont = true;
            this.gridColumn3.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridColumn3.AppearanceHeader.Options.UseFont = true;
            this.gridColumn3.Caption = "gridColumn3";
            this.gridColumn3.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.ShowButtonMode = global::DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;

            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[]{new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            
            //
            // repositoryItemHyperLinkEdit1
            //
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            
            // 
            // DataGridViewScreen
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Name = "DataGridViewScreen";
            this.Size = new System.Drawing.Size(796, 483);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
