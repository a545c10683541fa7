/*
 * Builds the screen: a layout control fills it, with the grid on top and the close button aligned
 * right below it. The grid's single view is read-only and allows no added or deleted rows. It
 * shows HostName then Message, sorted ascending by HostName. The indicator-draw and click handlers
 * are attached here. BeginInit/EndInit and Suspend/ResumeLayout bracket the setup so properties
 * apply together.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace FenlaVio.QuickCommands
{
    partial class QuickCommandErrorsControl
    {
        private LayoutControl lcForensicsLog;
        private LayoutControlGroup lcgForensicsLog;
        private DevExpress.XtraGrid.GridControl gcQuickCommandErrors;
        private DevExpress.XtraGrid.Views.Grid.GridView gvForensicsLog;
        private LayoutControlItem lciGrid;
        /// <summary>
        /// Columns bind by field name (Message, HostName), so renaming those row properties leaves
        /// the cells empty.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDetails;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbType;
        private DevExpress.XtraGrid.Columns.GridColumn colComputer;
        private Controls.CustomButton btnClose;
        private LayoutControlItem lciClose;

        #region Code

        private System.ComponentModel.IContainer components = null; // Required designer variable.

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method loads the layout for this form.
        /// </summary>
        private void InitializeComponent()
        {
            lcForensicsLog = new DevExpress.XtraLayout.LayoutControl();
            btnClose = new Controls.CustomButton();
            gcQuickCommandErrors = new DevExpress.XtraGrid.GridControl();
            gvForensicsLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            colDetails = new DevExpress.XtraGrid.Columns.GridColumn();
            colComputer = new DevExpress.XtraGrid.Columns.GridColumn();
            riteSource = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            riicbType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            lcgForensicsLog = new DevExpress.XtraLayout.LayoutControlGroup();
            lciGrid = new DevExpress.XtraLayout.LayoutControlItem();
            lciClose = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)lcForensicsLog).BeginInit();
            lcForensicsLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcQuickCommandErrors).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvForensicsLog).BeginInit();
            ((System.ComponentModel.ISupportInitialize)riteSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)riicbType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lcgForensicsLog).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciClose).BeginInit();
            SuspendLayout();
            // 
            // lcForensicsLog
            // 
            lcForensicsLog.AllowCustomization = false;
            lcForensicsLog.Appearance.Control.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            lcForensicsLog.Appearance.Control.Options.UseForeColor = true;
            lcForensicsLog.Controls.Add(btnClose);
            lcForensicsLog.Controls.Add(gcQuickCommandErrors);
            lcForensicsLog.Dock = System.Windows.Forms.DockStyle.Fill;
            lcForensicsLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            lcForensicsLog.Location = new System.Drawing.Point(0, 0);
            lcForensicsLog.Name = "lcForensicsLog";
            lcForensicsLog.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(772, 376, 507, 637);
            lcForensicsLog.Root = lcgForensicsLog;
            lcForensicsLog.Size = new System.Drawing.Size(784, 524);
            lcForensicsLog.TabIndex = 40;
            lcForensicsLog.Text = "layoutControl1";
            // 
            // btnClose
            // 
            btnClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            btnClose.Appearance.Options.UseFont = true;
            btnClose.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            btnClose.Location = new System.Drawing.Point(634, 470);
            btnClose.MaximumSize = new System.Drawing.Size(130, 0);
            btnClose.MinimumSize = new System.Drawing.Size(130, 34);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(130, 34);
            btnClose.StyleController = lcForensicsLog;
            btnClose.TabIndex = 5;
            btnClose.Text = "customButton1";
            btnClose.Click += Close_Click;
            // 
            // gcQuickCommandErrors
            // 
            gcQuickCommandErrors.EmbeddedNavigator.Buttons.Append.Visible = false;
            gcQuickCommandErrors.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gcQuickCommandErrors.Location = new System.Drawing.Point(10, 10);
            gcQuickCommandErrors.LookAndFeel.SkinName = "TorteTec";
            gcQuickCommandErrors.MainView = gvForensicsLog;
            gcQuickCommandErrors.Name = "gcQuickCommandErrors";
            gcQuickCommandErrors.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { riteSource, riicbType });
            gcQuickCommandErrors.Size = new System.Drawing.Size(764, 450);
            gcQuickCommandErrors.TabIndex = 4;
            gcQuickCommandErrors.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvForensicsLog });
            // 
            // gvForensicsLog
            // 
            gvForensicsLog.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.ColumnFilterButton.Options.UseFont = true;
            gvForensicsLog.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            gvForensicsLog.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.CustomizationFormHint.Options.UseFont = true;
            gvForensicsLog.Appearance.DetailTip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.DetailTip.Options.UseFont = true;
            gvForensicsLog.Appearance.Empty.BackColor = System.Drawing.Color.White;
            gvForensicsLog.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.Empty.Options.UseBackColor = true;
            gvForensicsLog.Appearance.Empty.Options.UseFont = true;
            gvForensicsLog.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.EvenRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvForensicsLog.Appearance.EvenRow.Options.UseFont = true;
            gvForensicsLog.Appearance.EvenRow.Options.UseForeColor = true;
            gvForensicsLog.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.FilterCloseButton.Options.UseFont = true;
            gvForensicsLog.Appearance.FilterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.FilterPanel.Options.UseFont = true;
            gvForensicsLog.Appearance.FixedLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.FixedLine.Options.UseFont = true;
            gvForensicsLog.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.FocusedCell.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvForensicsLog.Appearance.FocusedCell.Options.UseFont = true;
            gvForensicsLog.Appearance.FocusedCell.Options.UseForeColor = true;
            gvForensicsLog.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 239, 255);
            gvForensicsLog.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(217, 239, 255);
            gvForensicsLog.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvForensicsLog.Appearance.FocusedRow.Options.UseBackColor = true;
            gvForensicsLog.Appearance.FocusedRow.Options.UseFont = true;
            gvForensicsLog.Appearance.FocusedRow.Options.UseForeColor = true;
            gvForensicsLog.Appearance.FooterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvForensicsLog.Appearance.FooterPanel.Options.UseFont = true;
            gvForensicsLog.Appearance.FooterPanel.Options.UseForeColor = true;
            gvForensicsLog.Appearance.GroupButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.GroupButton.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvForensicsLog.Appearance.GroupButton.Options.UseFont = true;
            gvForensicsLog.Appearance.GroupButton.Options.UseForeColor = true;
            gvForensicsLog.Appearance.GroupFooter.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvForensicsLog.Appearance.GroupFooter.Options.UseFont = true;
            gvForensicsLog.Appearance.GroupFooter.Options.UseForeColor = true;
            gvForensicsLog.Appearance.GroupPanel.BackColor = System.Drawing.Color.White;
            gvForensicsLog.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.GroupPanel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvForensicsLog.Appearance.GroupPanel.Options.UseBackColor = true;
            gvForensicsLog.Appearance.GroupPanel.Options.UseFont = true;
            gvForensicsLog.Appearance.GroupPanel.Options.UseForeColor = true;
            gvForensicsLog.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.GroupRow.Options.UseFont = true;
            gvForensicsLog.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.White;
            gvForensicsLog.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvForensicsLog.Appearance.HeaderPanel.Options.UseBorderColor = true;
            gvForensicsLog.Appearance.HeaderPanel.Options.UseFont = true;
            gvForensicsLog.Appearance.HeaderPanel.Options.UseForeColor = true;
            gvForensicsLog.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvForensicsLog.Appearance.HideSelectionRow.Options.UseFont = true;
            gvForensicsLog.Appearance.HideSelectionRow.Options.UseForeColor = true;
            gvForensicsLog.Appearance.HorzLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.HorzLine.Options.UseFont = true;
            gvForensicsLog.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.OddRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvForensicsLog.Appearance.OddRow.Options.UseFont = true;
            gvForensicsLog.Appearance.OddRow.Options.UseForeColor = true;
            gvForensicsLog.Appearance.Preview.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.Preview.Options.UseFont = true;
            gvForensicsLog.Appearance.Row.BackColor = System.Drawing.Color.White;
            gvForensicsLog.Appearance.Row.BackColor2 = System.Drawing.Color.White;
            gvForensicsLog.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            gvForensicsLog.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvForensicsLog.Appearance.Row.Options.UseBackColor = true;
            gvForensicsLog.Appearance.Row.Options.UseFont = true;
            gvForensicsLog.Appearance.Row.Options.UseForeColor = true;
            gvForensicsLog.Appearance.RowSeparator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.RowSeparator.ForeColor = System.Drawing.Color.White;
            gvForensicsLog.Appearance.RowSeparator.Options.UseFont = true;
            gvForensicsLog.Appearance.RowSeparator.Options.UseForeColor = true;
            gvForensicsLog.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(217, 239, 255);
            gvForensicsLog.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.FromArgb(217, 239, 255);
            gvForensicsLog.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            gvForensicsLog.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvForensicsLog.Appearance.SelectedRow.Options.UseBackColor = true;
            gvForensicsLog.Appearance.SelectedRow.Options.UseFont = true;
            gvForensicsLog.Appearance.SelectedRow.Options.UseForeColor = true;
            gvForensicsLog.Appearance.TopNewRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.TopNewRow.Options.UseFont = true;
            gvForensicsLog.Appearance.VertLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.VertLine.ForeColor = System.Drawing.Color.White;
            gvForensicsLog.Appearance.VertLine.Options.UseFont = true;
            gvForensicsLog.Appearance.VertLine.Options.UseForeColor = true;
            gvForensicsLog.Appearance.ViewCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvForensicsLog.Appearance.ViewCaption.Options.UseFont = true;
            gvForensicsLog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colDetails, colComputer });
            gvForensicsLog.FocusRectStyle = DrawFocusRectStyle.None;
            gvForensicsLog.GridControl = gcQuickCommandErrors;
            gvForensicsLog.Name = "gvForensicsLog";
            gvForensicsLog.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gvForensicsLog.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            gvForensicsLog.OptionsBehavior.Editable = false;
            gvForensicsLog.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            gvForensicsLog.OptionsBehavior.ReadOnly = true;
            gvForensicsLog.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvForensicsLog.OptionsSelection.EnableAppearanceHideSelection = false;
            gvForensicsLog.OptionsSelection.MultiSelect = true;
            gvForensicsLog.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            gvForensicsLog.OptionsSelection.UseIndicatorForSelection = false;
            gvForensicsLog.OptionsView.ShowGroupPanel = false;
            gvForensicsLog.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colComputer, DevExpress.Data.ColumnSortOrder.Ascending) });
            gvForensicsLog.CustomDrawRowIndicator += GridView_CustomDrawRowIndicator;
            // 
            // colDetails
            // 
            colDetails.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            colDetails.AppearanceCell.Options.UseFont = true;
            colDetails.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            colDetails.AppearanceHeader.Options.UseFont = true;
            colDetails.Caption = "Details";
            colDetails.FieldName = "Message";
            colDetails.Name = "colDetails";
            colDetails.Visible = true;
            colDetails.VisibleIndex = 1;
            colDetails.Width = 522;
            // 
            // colComputer
            // 
            colComputer.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            colComputer.AppearanceCell.Options.UseFont = true;
            colComputer.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            colComputer.AppearanceHeader.Options.UseFont = true;
            colComputer.Caption = "Computer";
            colComputer.FieldName = "HostName";
            colComputer.Name = "colComputer";
            colComputer.OptionsColumn.FixedWidth = true;
            colComputer.Visible = true;
            colComputer.VisibleIndex = 0;
            colComputer.Width = 224;
            // 
            // riteSource
            // 
            riteSource.AutoHeight = false;
            riteSource.ContextImageOptions.Image = Properties.Resources.default_file;
            riteSource.Name = "riteSource";
            riteSource.ReadOnly = true;
            // 
            // riicbType
            // 
            riicbType.AutoHeight = false;
            riicbType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            riicbType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] { new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 0, 0), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 1, 1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 2, 2), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 3, 3) });
            riicbType.Name = "riicbType";
            // 
            // lcgForensicsLog
            // 
            lcgForensicsLog.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            lcgForensicsLog.GroupBordersVisible = false;
            lcgForensicsLog.Items.AddRange(new BaseLayoutItem[] { lciGrid, lciClose });
            lcgForensicsLog.Location = new System.Drawing.Point(0, 0);
            lcgForensicsLog.Name = "lcgForensicsLog";
            lcgForensicsLog.OptionsItemText.TextToControlDistance = 20;
            lcgForensicsLog.Size = new System.Drawing.Size(784, 524);
            lcgForensicsLog.TextVisible = false;
            // 
            // lciGrid
            // 
            lciGrid.Control = gcQuickCommandErrors;
            lciGrid.Location = new System.Drawing.Point(0, 0);
            lciGrid.Name = "lciGrid";
            lciGrid.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            lciGrid.Size = new System.Drawing.Size(764, 450);
            lciGrid.TextSize = new System.Drawing.Size(0, 0);
            lciGrid.TextVisible = false;
            // 
            // lciClose
            // 
            lciClose.Control = btnClose;
            lciClose.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lciClose.Location = new System.Drawing.Point(0, 450);
            lciClose.Name = "lciClose";
            lciClose.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciClose.Size = new System.Drawing.Size(764, 54);
            lciClose.TextSize = new System.Drawing.Size(0, 0);
            lciClose.TextVisible = false;
            // 
            // QuickCommandErrorsControl
            // 
            Appearance.BackColor = System.Drawing.Color.White;
            Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(lcForensicsLog);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "QuickCommandErrorsControl";
            Size = new System.Drawing.Size(784, 524);
            ((System.ComponentModel.ISupportInitialize)lcForensicsLog).EndInit();
            lcForensicsLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gcQuickCommandErrors).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvForensicsLog).EndInit();
            ((System.ComponentModel.ISupportInitialize)riteSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)riicbType).EndInit();
            ((System.ComponentModel.ISupportInitialize)lcgForensicsLog).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciClose).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
