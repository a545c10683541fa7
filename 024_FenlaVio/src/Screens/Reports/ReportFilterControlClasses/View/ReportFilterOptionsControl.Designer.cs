namespace FenlaVio.Screens.Reports.ReportFilterControlClasses.View
{
    partial class ReportFilterOptionsControl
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
            this.bReset = new System.Windows.Forms.Button();
            this.bDeleteFilter = new System.Windows.Forms.Button();
            this.bPDF = new System.Windows.Forms.Button();
            this.bEMail = new System.Windows.Forms.Button();
            this.lTill = new DevExpress.XtraEditors.LabelControl();
            this.lFrom = new DevExpress.XtraEditors.LabelControl();
            this.deDate2 = new DevExpress.XtraEditors.DateEdit();
            this.deDate1 = new DevExpress.XtraEditors.DateEdit();
            this.cheDefaultReport = new DevExpress.XtraEditors.CheckEdit();
            this.lChart = new DevExpress.XtraEditors.LabelControl();
            this.lueReportPeriod = new DevExpress.XtraEditors.LookUpEdit();
            this.lueReportChartType = new DevExpress.XtraEditors.LookUpEdit();
            this.lGroupBy = new DevExpress.XtraEditors.LabelControl();
            this.lueReportType = new DevExpress.XtraEditors.LookUpEdit();
            this.lueGroupBy = new DevExpress.XtraEditors.LookUpEdit();
            this.lPeriod = new DevExpress.XtraEditors.LabelControl();
            this.lReport = new DevExpress.XtraEditors.LabelControl();
            this.lName = new DevExpress.XtraEditors.LabelControl();
            this.tFilterName = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pOptions)).BeginInit();
            this.pOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deDate2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheDefaultReport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueReportPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueReportChartType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueReportType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueGroupBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFilterName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pOptions
            // 
            this.pOptions.Appearance.BackColor = System.Drawing.Color.FromArgb(244, 247, 248);
            this.pOptions.Appearance.Options.UseBackColor = true;
            this.pOptions.AutoSize = true;
            this.pOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pOptions.Controls.Add(this.bReset);
            this.pOptions.Controls.Add(this.bDeleteFilter);
            this.pOptions.Controls.Add(this.bPDF);
            this.pOptions.Controls.Add(this.bEMail);
            this.pOptions.Controls.Add(this.lTill);
            this.pOptions.Controls.Add(this.lFrom);
            this.pOptions.Controls.Add(this.deDate2);
            this.pOptions.Controls.Add(this.deDate1);
            this.pOptions.Controls.Add(this.cheDefaultReport);
            this.pOptions.Controls.Add(this.lChart);
            this.pOptions.Controls.Add(this.lueReportPeriod);
            this.pOptions.Controls.Add(this.lueReportChartType);
            this.pOptions.Controls.Add(this.lGroupBy);
            this.pOptions.Controls.Add(this.lueReportType);
            this.pOptions.Controls.Add(this.lueGroupBy);
            this.pOptions.Controls.Add(this.lPeriod);
            this.pOptions.Controls.Add(this.lReport);
            this.pOptions.Controls.Add(this.lName);
            this.pOptions.Controls.Add(this.tFilterName);
            this.pOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pOptions.Location = new System.Drawing.Point(0, 0);
            this.pOptions.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pOptions.Name = "pOptions";
            this.pOptions.Padding = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.pOptions.Size = new System.Drawing.Size(1110, 115);
            this.pOptions.TabIndex = 2;
            this.pOptions.Paint += new System.Windows.Forms.PaintEventHandler(this.pOptions_Paint);
            // 
            // bReset
            // 
            this.bReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bReset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bReset.FlatAppearance.BorderSize = 0;
            this.bReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bReset.Image = global::FenlaVio.Properties.Resources.Reset;
            this.bReset.Location = new System.Drawing.Point(1029, 21);
            this.bReset.Name = "bReset";
            this.bReset.Size = new System.Drawing.Size(30, 30);
            this.bReset.TabIndex = 56;
            this.bReset.UseVisualStyleBackColor = true;
            this.bReset.Click += new System.EventHandler(this.bReset_Click);
            // 
            // bDeleteFilter
            // 
            this.bDeleteFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bDeleteFilter.Enabled = false;
            this.bDeleteFilter.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bDeleteFilter.FlatAppearance.BorderSize = 0;
            this.bDeleteFilter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bDeleteFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDeleteFilter.Image = global::FenlaVio.Properties.Resources.RecycleBin;
            this.bDeleteFilter.Location = new System.Drawing.Point(1070, 21);
            this.bDeleteFilter.Name = "bDeleteFilter";
            this.bDeleteFilter.Size = new System.Drawing.Size(30, 30);
            this.bDeleteFilter.TabIndex = 55;
            this.bDeleteFilter.UseVisualStyleBackColor = true;
            // 
            // bPDF
            // 
            this.bPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bPDF.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bPDF.FlatAppearance.BorderSize = 0;
            this.bPDF.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bPDF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPDF.Image = global::FenlaVio.Properties.Resources.PDF;
            this.bPDF.Location = new System.Drawing.Point(988, 21);
            this.bPDF.Name = "bPDF";
            this.bPDF.Size = new System.Drawing.Size(30, 30);
            this.bPDF.TabIndex = 54;
            this.bPDF.UseVisualStyleBackColor = true;
            this.bPDF.Click += new System.EventHandler(this.bPDF_Click);
            // 
            // bEMail
            // 
            this.bEMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bEMail.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bEMail.FlatAppearance.BorderSize = 0;
            this.bEMail.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bEMail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bEMail.Image = global::FenlaVio.Properties.Resources.EMail;
            this.bEMail.Location = new System.Drawing.Point(947, 21);
            this.bEMail.Name = "bEMail";
            this.bEMail.Size = new System.Drawing.Size(30, 30);
            this.bEMail.TabIndex = 53;
            this.bEMail.UseVisualStyleBackColor = true;
            this.bEMail.Click += new System.EventHandler(this.bEMail_Click);
            // 
            // lTill
            // 
            this.lTill.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lTill.Appearance.Options.UseFont = true;
            this.lTill.Location = new System.Drawing.Point(611, 70);
            this.lTill.Name = "lTill";
            this.lTill.Size = new System.Drawing.Size(19, 19);
            this.lTill.TabIndex = 52;
            this.lTill.Text = "Till:";
            // 
            // lFrom
            // 
            this.lFrom.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lFrom.Appearance.Options.UseFont = true;
            this.lFrom.Location = new System.Drawing.Point(293, 70);
            this.lFrom.Name = "lFrom";
            this.lFrom.Size = new System.Drawing.Size(35, 19);
            this.lFrom.TabIndex = 51;
            this.lFrom.Text = "From:";
            // 
            // deDate2
            // 
            this.deDate2.EditValue = null;
            this.deDate2.Location = new System.Drawing.Point(662, 70);
            this.deDate2.Name = "deDate2";
            this.deDate2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDate2.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deDate2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDate2.Properties.DisplayFormat.FormatString = "g";
            this.deDate2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDate2.Size = new System.Drawing.Size(191, 20);
            this.deDate2.TabIndex = 50;
            // 
            // deDate1
            // 
            this.deDate1.EditValue = null;
            this.deDate1.Location = new System.Drawing.Point(339, 70);
            this.deDate1.Name = "deDate1";
            this.deDate1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDate1.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deDate1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDate1.Properties.DisplayFormat.FormatString = "g";
            this.deDate1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDate1.Size = new System.Drawing.Size(191, 20);
            this.deDate1.TabIndex = 49;
            // 
            // cheDefaultReport
            // 
            this.cheDefaultReport.Location = new System.Drawing.Point(0, 45);
            this.cheDefaultReport.Name = "cheDefaultReport";
            this.cheDefaultReport.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cheDefaultReport.Properties.Appearance.Options.UseFont = true;
            this.cheDefaultReport.Properties.Caption = "Set as default report";
            this.cheDefaultReport.Size = new System.Drawing.Size(207, 23);
            this.cheDefaultReport.TabIndex = 47;
            // 
            // lChart
            // 
            this.lChart.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lChart.Appearance.Options.UseFont = true;
            this.lChart.Location = new System.Drawing.Point(597, 40);
            this.lChart.Name = "lChart";
            this.lChart.Size = new System.Drawing.Size(37, 19);
            this.lChart.TabIndex = 33;
            this.lChart.Text = "Chart:";
            // 
            // lueReportPeriod
            // 
            this.lueReportPeriod.Location = new System.Drawing.Point(339, 40);
            this.lueReportPeriod.Name = "lueReportPeriod";
            this.lueReportPeriod.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            this.lueReportPeriod.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.lueReportPeriod.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.lueReportPeriod.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.lueReportPeriod.Properties.Appearance.Options.UseBackColor = true;
            this.lueReportPeriod.Properties.Appearance.Options.UseFont = true;
            this.lueReportPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueReportPeriod.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "Key", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value")});
            this.lueReportPeriod.Properties.DisplayMember = "Value";
            this.lueReportPeriod.Properties.NullText = "";
            this.lueReportPeriod.Properties.NullValuePromptShowForEmptyValue = true;
            this.lueReportPeriod.Properties.ShowFooter = false;
            this.lueReportPeriod.Properties.ShowHeader = false;
            this.lueReportPeriod.Properties.ValueMember = "Key";
            this.lueReportPeriod.Size = new System.Drawing.Size(191, 20);
            this.lueReportPeriod.TabIndex = 35;
            this.lueReportPeriod.EditValueChanged += new System.EventHandler(this.cboReportPeriod_EditValueChanged);
            // 
            // lueReportChartType
            // 
            this.lueReportChartType.Location = new System.Drawing.Point(662, 40);
            this.lueReportChartType.Name = "lueReportChartType";
            this.lueReportChartType.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            this.lueReportChartType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.lueReportChartType.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.lueReportChartType.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.lueReportChartType.Properties.Appearance.Options.UseBackColor = true;
            this.lueReportChartType.Properties.Appearance.Options.UseFont = true;
            this.lueReportChartType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueReportChartType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "Key", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value")});
            this.lueReportChartType.Properties.DisplayMember = "Value";
            this.lueReportChartType.Properties.NullText = "";
            this.lueReportChartType.Properties.NullValuePromptShowForEmptyValue = true;
            this.lueReportChartType.Properties.ShowFooter = false;
            this.lueReportChartType.Properties.ShowHeader = false;
            this.lueReportChartType.Properties.ValueMember = "Key";
            this.lueReportChartType.Size = new System.Drawing.Size(191, 20);
            this.lueReportChartType.TabIndex = 32;
            // 
            // lGroupBy
            // 
            this.lGroupBy.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lGroupBy.Appearance.Options.UseFont = true;
            this.lGroupBy.Location = new System.Drawing.Point(569, 10);
            this.lGroupBy.Name = "lGroupBy";
            this.lGroupBy.Size = new System.Drawing.Size(61, 19);
            this.lGroupBy.TabIndex = 31;
            this.lGroupBy.Text = "Group by:";
            // 
            // lueReportType
            // 
            this.lueReportType.Location = new System.Drawing.Point(339, 10);
            this.lueReportType.Name = "lueReportType";
            this.lueReportType.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            this.lueReportType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.lueReportType.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.lueReportType.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.lueReportType.Properties.Appearance.Options.UseBackColor = true;
            this.lueReportType.Properties.Appearance.Options.UseFont = true;
            this.lueReportType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueReportType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "Key", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value")});
            this.lueReportType.Properties.DisplayMember = "Value";
            this.lueReportType.Properties.NullText = "";
            this.lueReportType.Properties.NullValuePromptShowForEmptyValue = true;
            this.lueReportType.Properties.ShowFooter = false;
            this.lueReportType.Properties.ShowHeader = false;
            this.lueReportType.Properties.ValueMember = "Key";
            this.lueReportType.Size = new System.Drawing.Size(191, 20);
            this.lueReportType.TabIndex = 34;
            this.lueReportType.EditValueChanged += new System.EventHandler(this.cboReportType_EditValueChanged);
            // 
            // lueGroupBy
            // 
            this.lueGroupBy.Location = new System.Drawing.Point(662, 10);
            this.lueGroupBy.Name = "lueGroupBy";
            this.lueGroupBy.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            this.lueGroupBy.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.lueGroupBy.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.lueGroupBy.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.lueGroupBy.Properties.Appearance.Options.UseBackColor = true;
            this.lueGroupBy.Properties.Appearance.Options.UseFont = true;
            this.lueGroupBy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueGroupBy.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "Key", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value")});
            this.lueGroupBy.Properties.NullText = "";
            this.lueGroupBy.Properties.NullValuePromptShowForEmptyValue = true;
            this.lueGroupBy.Properties.ShowFooter = false;
            this.lueGroupBy.Properties.ShowHeader = false;
            this.lueGroupBy.Size = new System.Drawing.Size(191, 20);
            this.lueGroupBy.TabIndex = 22;
            // 
            // lPeriod
            // 
            this.lPeriod.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lPeriod.Appearance.Options.UseFont = true;
            this.lPeriod.Location = new System.Drawing.Point(286, 40);
            this.lPeriod.Name = "lPeriod";
            this.lPeriod.Size = new System.Drawing.Size(42, 19);
            this.lPeriod.TabIndex = 33;
            this.lPeriod.Text = "Period:";
            // 
            // lReport
            // 
            this.lReport.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lReport.Appearance.Options.UseFont = true;
            this.lReport.Location = new System.Drawing.Point(282, 10);
            this.lReport.Name = "lReport";
            this.lReport.Size = new System.Drawing.Size(44, 19);
            this.lReport.TabIndex = 32;
            this.lReport.Text = "Report:";
            // 
            // lName
            // 
            this.lName.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lName.Appearance.Options.UseFont = true;
            this.lName.Location = new System.Drawing.Point(0, 10);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(39, 19);
            this.lName.TabIndex = 29;
            this.lName.Text = "Name:";
            // 
            // tFilterName
            // 
            this.tFilterName.Location = new System.Drawing.Point(51, 10);
            this.tFilterName.Name = "tFilterName";
            this.tFilterName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tFilterName.Properties.Appearance.Options.UseFont = true;
            this.tFilterName.Size = new System.Drawing.Size(193, 26);
            this.tFilterName.TabIndex = 23;
            // 
            // ReportFilterOptionsControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.pOptions);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ReportFilterOptionsControl";
            this.Size = new System.Drawing.Size(1110, 115);
            ((System.ComponentModel.ISupportInitialize)(this.pOptions)).EndInit();
            this.pOptions.ResumeLayout(false);
            this.pOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deDate2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheDefaultReport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueReportPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueReportChartType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueReportType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueGroupBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFilterName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pOptions;
        private System.Windows.Forms.Button bDeleteFilter;
        private System.Windows.Forms.Button bPDF;
        private System.Windows.Forms.Button bEMail;
        private DevExpress.XtraEditors.LabelControl lTill;
        private DevExpress.XtraEditors.LabelControl lFrom;
        private DevExpress.XtraEditors.DateEdit deDate2;
        private DevExpress.XtraEditors.DateEdit deDate1;
        private DevExpress.XtraEditors.CheckEdit cheDefaultReport;
        private DevExpress.XtraEditors.LabelControl lChart;
        private DevExpress.XtraEditors.LookUpEdit lueReportPeriod;
        private DevExpress.XtraEditors.LookUpEdit lueReportChartType;
        private DevExpress.XtraEditors.LabelControl lGroupBy;
        private DevExpress.XtraEditors.LookUpEdit lueReportType;
        private DevExpress.XtraEditors.LookUpEdit lueGroupBy;
        private DevExpress.XtraEditors.LabelControl lPeriod;
        private DevExpress.XtraEditors.LabelControl lReport;
        private DevExpress.XtraEditors.LabelControl lName;
        private DevExpress.XtraEditors.TextEdit tFilterName;
        private System.Windows.Forms.Button bReset;
    }
}
