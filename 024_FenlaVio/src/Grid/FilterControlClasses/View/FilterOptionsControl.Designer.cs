namespace FenlaVio.Grid.FilterControlClasses.View
{
	partial class FilterOptionsControl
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.pOptions = new DevExpress.XtraEditors.PanelControl();
			this.cheDefaultReport = new DevExpress.XtraEditors.CheckEdit();
			this.lFilter = new DevExpress.XtraEditors.LabelControl();
			this.lName = new DevExpress.XtraEditors.LabelControl();
			this.tFilterName = new DevExpress.XtraEditors.TextEdit();
			this.cboField = new DevExpress.XtraEditors.LookUpEdit();
			this.lGroupBy = new DevExpress.XtraEditors.LabelControl();
			this.tlpTable = new System.Windows.Forms.TableLayoutPanel();
			this.pGroupBy = new DevExpress.XtraEditors.PanelControl();
			this.bDeleteFilter = new FenlaVio.Controls.CustomButton();
			this.pName = new DevExpress.XtraEditors.PanelControl();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.pOptions)).BeginInit();
			this.pOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cheDefaultReport.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tFilterName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pGroupBy)).BeginInit();
			this.pGroupBy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pName)).BeginInit();
			this.pName.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pOptions
			// 
			this.pOptions.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pOptions.Appearance.Options.UseBackColor = true;
			this.pOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pOptions.Controls.Add(this.cheDefaultReport);
			this.pOptions.Controls.Add(this.lFilter);
			this.pOptions.Controls.Add(this.lName);
			this.pOptions.Controls.Add(this.tFilterName);
			this.pOptions.Dock = System.Windows.Forms.DockStyle.Left;
			this.pOptions.Location = new System.Drawing.Point(0, 0);
			this.pOptions.Name = "pOptions";
			this.pOptions.Padding = new System.Windows.Forms.Padding(5);
			this.pOptions.Size = new System.Drawing.Size(277, 84);
			this.pOptions.TabIndex = 0;
			// 
			// cheDefaultReport
			// 
			this.cheDefaultReport.Location = new System.Drawing.Point(0, 49);
			this.cheDefaultReport.Name = "cheDefaultReport";
			this.cheDefaultReport.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.cheDefaultReport.Properties.Appearance.Options.UseFont = true;
			this.cheDefaultReport.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.cheDefaultReport.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.cheDefaultReport.Properties.Caption = "Set as default view";
			this.cheDefaultReport.Size = new System.Drawing.Size(191, 23);
			this.cheDefaultReport.TabIndex = 48;
			// 
			// lFilter
			// 
			this.lFilter.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.lFilter.Appearance.Options.UseFont = true;
			this.lFilter.Location = new System.Drawing.Point(244, 6);
			this.lFilter.Name = "lFilter";
			this.lFilter.Size = new System.Drawing.Size(33, 19);
			this.lFilter.TabIndex = 32;
			this.lFilter.Text = "Filter:";
			// 
			// lName
			// 
			this.lName.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.lName.Appearance.Options.UseFont = true;
			this.lName.Location = new System.Drawing.Point(3, 6);
			this.lName.Name = "lName";
			this.lName.Size = new System.Drawing.Size(39, 19);
			this.lName.TabIndex = 29;
			this.lName.Text = "Name:";
			// 
			// tFilterName
			// 
			this.tFilterName.Location = new System.Drawing.Point(57, 8);
			this.tFilterName.Name = "tFilterName";
			this.tFilterName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
			this.tFilterName.Properties.Appearance.Options.UseFont = true;
			this.tFilterName.Size = new System.Drawing.Size(158, 20);
			this.tFilterName.TabIndex = 23;
			this.tFilterName.Tag = "false";
			// 
			// cboField
			// 
			this.cboField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cboField.Location = new System.Drawing.Point(86, 8);
			this.cboField.Name = "cboField";
			this.cboField.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
			this.cboField.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.cboField.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.cboField.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
			this.cboField.Properties.Appearance.Options.UseBackColor = true;
			this.cboField.Properties.Appearance.Options.UseFont = true;
			this.cboField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboField.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "Key", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value")});
			this.cboField.Properties.DisplayMember = "Value";
			this.cboField.Properties.NullText = "";
			this.cboField.Properties.NullValuePromptShowForEmptyValue = true;
			this.cboField.Properties.ShowFooter = false;
			this.cboField.Properties.ShowHeader = false;
			this.cboField.Properties.ValueMember = "Key";
			this.cboField.Size = new System.Drawing.Size(143, 20);
			this.cboField.TabIndex = 22;
			// 
			// lGroupBy
			// 
			this.lGroupBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lGroupBy.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.lGroupBy.Appearance.Options.UseFont = true;
			this.lGroupBy.Location = new System.Drawing.Point(6, 6);
			this.lGroupBy.Name = "lGroupBy";
			this.lGroupBy.Size = new System.Drawing.Size(61, 19);
			this.lGroupBy.TabIndex = 31;
			this.lGroupBy.Text = "Group by:";
			// 
			// tlpTable
			// 
			this.tlpTable.AutoSize = true;
			this.tlpTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpTable.BackColor = System.Drawing.Color.Transparent;
			this.tlpTable.ColumnCount = 1;
			this.tlpTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpTable.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlpTable.Font = new System.Drawing.Font("Segoe UI", 8F);
			this.tlpTable.Location = new System.Drawing.Point(0, 6);
			this.tlpTable.Name = "tlpTable";
			this.tlpTable.RowCount = 1;
			this.tlpTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpTable.Size = new System.Drawing.Size(507, 0);
			this.tlpTable.TabIndex = 21;
			// 
			// pGroupBy
			// 
			this.pGroupBy.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pGroupBy.Appearance.Options.UseBackColor = true;
			this.pGroupBy.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pGroupBy.Controls.Add(this.lGroupBy);
			this.pGroupBy.Controls.Add(this.cboField);
			this.pGroupBy.Controls.Add(this.bDeleteFilter);
			this.pGroupBy.Dock = System.Windows.Forms.DockStyle.Right;
			this.pGroupBy.Location = new System.Drawing.Point(784, 0);
			this.pGroupBy.Name = "pGroupBy";
			this.pGroupBy.Size = new System.Drawing.Size(229, 84);
			this.pGroupBy.TabIndex = 1;
			// 
			// bDeleteFilter
			// 
			this.bDeleteFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bDeleteFilter.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.bDeleteFilter.Appearance.ForeColor = System.Drawing.Color.FromArgb(3, 133, 198);
			this.bDeleteFilter.Appearance.Options.UseFont = true;
			this.bDeleteFilter.Appearance.Options.UseForeColor = true;
			this.bDeleteFilter.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(203, 232, 249);
			this.bDeleteFilter.AppearanceDisabled.Options.UseForeColor = true;
			this.bDeleteFilter.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(4, 169, 251);
			this.bDeleteFilter.AppearanceHovered.Options.UseForeColor = true;
			this.bDeleteFilter.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(2, 101, 151);
			this.bDeleteFilter.AppearancePressed.Options.UseForeColor = true;
			this.bDeleteFilter.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
			this.bDeleteFilter.Enabled = false;
			this.bDeleteFilter.Location = new System.Drawing.Point(129, 47);
			this.bDeleteFilter.MaximumSize = new System.Drawing.Size(100, 26);
			this.bDeleteFilter.MinimumSize = new System.Drawing.Size(100, 26);
			this.bDeleteFilter.Name = "bDeleteFilter";
			this.bDeleteFilter.Size = new System.Drawing.Size(100, 26);
			this.bDeleteFilter.TabIndex = 28;
			this.bDeleteFilter.Text = " Delete view";
			// 
			// pName
			// 
			this.pName.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pName.Appearance.Options.UseBackColor = true;
			this.pName.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pName.Controls.Add(this.panelControl1);
			this.pName.Controls.Add(this.pOptions);
			this.pName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pName.Location = new System.Drawing.Point(0, 0);
			this.pName.Name = "pName";
			this.pName.Size = new System.Drawing.Size(784, 84);
			this.pName.TabIndex = 2;
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.tlpTable);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(277, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
			this.panelControl1.Size = new System.Drawing.Size(507, 84);
			this.panelControl1.TabIndex = 22;
			// 
			// FilterOptionsControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pName);
			this.Controls.Add(this.pGroupBy);
			this.Name = "FilterOptionsControl";
			this.Size = new System.Drawing.Size(1013, 84);
			((System.ComponentModel.ISupportInitialize)(this.pOptions)).EndInit();
			this.pOptions.ResumeLayout(false);
			this.pOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cheDefaultReport.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tFilterName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pGroupBy)).EndInit();
			this.pGroupBy.ResumeLayout(false);
			this.pGroupBy.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pName)).EndInit();
			this.pName.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.PanelControl pOptions;
		private System.Windows.Forms.TableLayoutPanel tlpTable;
		private DevExpress.XtraEditors.TextEdit tFilterName;
		private FenlaVio.Controls.CustomButton bDeleteFilter;
		private DevExpress.XtraEditors.LabelControl lName;
		private DevExpress.XtraEditors.LabelControl lGroupBy;
		private DevExpress.XtraEditors.LabelControl lFilter;
		private DevExpress.XtraEditors.LookUpEdit cboField;
		private DevExpress.XtraEditors.PanelControl pName;
		private DevExpress.XtraEditors.PanelControl pGroupBy;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.CheckEdit cheDefaultReport;
	}
}
