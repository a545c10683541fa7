namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableUpdateEditor
{
    partial class UpdateSettingsControl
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
            this.pMain = new DevExpress.XtraEditors.PanelControl();
            this.teRunAtIntervalEnd = new DevExpress.XtraEditors.TimeEdit();
            this.lbIntervalEnds = new DevExpress.XtraEditors.LabelControl();
            this.teRunAtIntervalBegin = new DevExpress.XtraEditors.TimeEdit();
            this.chbRunAtTime = new DevExpress.XtraEditors.CheckEdit();
            this.lbIntervalBegin = new DevExpress.XtraEditors.LabelControl();
            this.chbRunAtInterval = new DevExpress.XtraEditors.CheckEdit();
            this.teRunAtTime = new DevExpress.XtraEditors.TimeEdit();
            this.teRunAtInrevalHour = new DevExpress.XtraEditors.SpinEdit();
            this.lbMin = new DevExpress.XtraEditors.LabelControl();
            this.lbHour = new DevExpress.XtraEditors.LabelControl();
            this.teRunAtInrevalMinutes = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pMain)).BeginInit();
            this.pMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teRunAtIntervalEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRunAtIntervalBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbRunAtTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbRunAtInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRunAtTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRunAtInrevalHour.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRunAtInrevalMinutes.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pMain
            // 
            this.pMain.Appearance.BackColor = System.Drawing.Color.White;
            this.pMain.Appearance.Options.UseBackColor = true;
            this.pMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pMain.Controls.Add(this.teRunAtIntervalEnd);
            this.pMain.Controls.Add(this.lbIntervalEnds);
            this.pMain.Controls.Add(this.teRunAtIntervalBegin);
            this.pMain.Controls.Add(this.chbRunAtTime);
            this.pMain.Controls.Add(this.lbIntervalBegin);
            this.pMain.Controls.Add(this.chbRunAtInterval);
            this.pMain.Controls.Add(this.teRunAtTime);
            this.pMain.Controls.Add(this.teRunAtInrevalHour);
            this.pMain.Controls.Add(this.lbMin);
            this.pMain.Controls.Add(this.lbHour);
            this.pMain.Controls.Add(this.teRunAtInrevalMinutes);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 0);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(396, 181);
            this.pMain.TabIndex = 0;
            // 
            // teRunAtIntervalEnd
            // 
            this.teRunAtIntervalEnd.EditValue = new System.DateTime(2013, 4, 17, 0, 0, 0, 0);
            this.teRunAtIntervalEnd.Location = new System.Drawing.Point(244, 64);
            this.teRunAtIntervalEnd.MinimumSize = new System.Drawing.Size(0, 26);
            this.teRunAtIntervalEnd.Name = "teRunAtIntervalEnd";
            this.teRunAtIntervalEnd.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtIntervalEnd.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.teRunAtIntervalEnd.Properties.Appearance.Options.UseFont = true;
            this.teRunAtIntervalEnd.Properties.Appearance.Options.UseForeColor = true;
            this.teRunAtIntervalEnd.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtIntervalEnd.Properties.AppearanceDisabled.Options.UseFont = true;
            this.teRunAtIntervalEnd.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtIntervalEnd.Properties.AppearanceFocused.Options.UseFont = true;
            this.teRunAtIntervalEnd.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtIntervalEnd.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.teRunAtIntervalEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.teRunAtIntervalEnd.Properties.Mask.EditMask = "t";
            this.teRunAtIntervalEnd.Size = new System.Drawing.Size(100, 26);
            this.teRunAtIntervalEnd.TabIndex = 25;
            // 
            // lbIntervalEnds
            // 
            this.lbIntervalEnds.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lbIntervalEnds.Appearance.Options.UseFont = true;
            this.lbIntervalEnds.Appearance.Options.UseTextOptions = true;
            this.lbIntervalEnds.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbIntervalEnds.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lbIntervalEnds.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lbIntervalEnds.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbIntervalEnds.Location = new System.Drawing.Point(209, 67);
            this.lbIntervalEnds.Name = "lbIntervalEnds";
            this.lbIntervalEnds.Size = new System.Drawing.Size(23, 19);
            this.lbIntervalEnds.TabIndex = 23;
            this.lbIntervalEnds.Text = "and";
            // 
            // teRunAtIntervalBegin
            // 
            this.teRunAtIntervalBegin.EditValue = new System.DateTime(2013, 4, 17, 0, 0, 0, 0);
            this.teRunAtIntervalBegin.Location = new System.Drawing.Point(103, 64);
            this.teRunAtIntervalBegin.MinimumSize = new System.Drawing.Size(0, 26);
            this.teRunAtIntervalBegin.Name = "teRunAtIntervalBegin";
            this.teRunAtIntervalBegin.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtIntervalBegin.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.teRunAtIntervalBegin.Properties.Appearance.Options.UseFont = true;
            this.teRunAtIntervalBegin.Properties.Appearance.Options.UseForeColor = true;
            this.teRunAtIntervalBegin.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtIntervalBegin.Properties.AppearanceDisabled.Options.UseFont = true;
            this.teRunAtIntervalBegin.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtIntervalBegin.Properties.AppearanceFocused.Options.UseFont = true;
            this.teRunAtIntervalBegin.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtIntervalBegin.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.teRunAtIntervalBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.teRunAtIntervalBegin.Properties.Mask.EditMask = "t";
            this.teRunAtIntervalBegin.Size = new System.Drawing.Size(100, 26);
            this.teRunAtIntervalBegin.TabIndex = 24;
            // 
            // chbRunAtTime
            // 
            this.chbRunAtTime.AutoSizeInLayoutControl = true;
            this.chbRunAtTime.Location = new System.Drawing.Point(27, 112);
            this.chbRunAtTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chbRunAtTime.Name = "chbRunAtTime";
            this.chbRunAtTime.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.chbRunAtTime.Properties.Appearance.Options.UseFont = true;
            this.chbRunAtTime.Properties.AutoWidth = true;
            this.chbRunAtTime.Properties.Caption = "Once a day at";
            this.chbRunAtTime.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chbRunAtTime.Properties.RadioGroupIndex = 2;
            this.chbRunAtTime.Size = new System.Drawing.Size(107, 23);
            this.chbRunAtTime.TabIndex = 15;
            this.chbRunAtTime.TabStop = false;
            this.chbRunAtTime.CheckedChanged += new System.EventHandler(this.chbRunAtTime_CheckedChanged);
            // 
            // lbIntervalBegin
            // 
            this.lbIntervalBegin.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lbIntervalBegin.Appearance.Options.UseFont = true;
            this.lbIntervalBegin.Appearance.Options.UseTextOptions = true;
            this.lbIntervalBegin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbIntervalBegin.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lbIntervalBegin.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lbIntervalBegin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbIntervalBegin.Location = new System.Drawing.Point(45, 67);
            this.lbIntervalBegin.Name = "lbIntervalBegin";
            this.lbIntervalBegin.Size = new System.Drawing.Size(52, 19);
            this.lbIntervalBegin.TabIndex = 21;
            this.lbIntervalBegin.Text = "between";
            // 
            // chbRunAtInterval
            // 
            this.chbRunAtInterval.AutoSizeInLayoutControl = true;
            this.chbRunAtInterval.EditValue = true;
            this.chbRunAtInterval.Location = new System.Drawing.Point(27, 26);
            this.chbRunAtInterval.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chbRunAtInterval.Name = "chbRunAtInterval";
            this.chbRunAtInterval.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.chbRunAtInterval.Properties.Appearance.Options.UseFont = true;
            this.chbRunAtInterval.Properties.AutoWidth = true;
            this.chbRunAtInterval.Properties.Caption = "Every";
            this.chbRunAtInterval.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chbRunAtInterval.Properties.RadioGroupIndex = 2;
            this.chbRunAtInterval.Size = new System.Drawing.Size(55, 23);
            this.chbRunAtInterval.TabIndex = 16;
            this.chbRunAtInterval.CheckedChanged += new System.EventHandler(this.chbRunAtInterval_CheckedChanged);
            // 
            // teRunAtTime
            // 
            this.teRunAtTime.EditValue = new System.DateTime(2013, 4, 17, 0, 0, 0, 0);
            this.teRunAtTime.Enabled = false;
            this.teRunAtTime.Location = new System.Drawing.Point(140, 111);
            this.teRunAtTime.MinimumSize = new System.Drawing.Size(0, 26);
            this.teRunAtTime.Name = "teRunAtTime";
            this.teRunAtTime.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtTime.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.teRunAtTime.Properties.Appearance.Options.UseFont = true;
            this.teRunAtTime.Properties.Appearance.Options.UseForeColor = true;
            this.teRunAtTime.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtTime.Properties.AppearanceDisabled.Options.UseFont = true;
            this.teRunAtTime.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtTime.Properties.AppearanceFocused.Options.UseFont = true;
            this.teRunAtTime.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtTime.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.teRunAtTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.teRunAtTime.Properties.Mask.EditMask = "t";
            this.teRunAtTime.Size = new System.Drawing.Size(100, 26);
            this.teRunAtTime.TabIndex = 17;
            // 
            // teRunAtInrevalHour
            // 
            this.teRunAtInrevalHour.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.teRunAtInrevalHour.Location = new System.Drawing.Point(103, 25);
            this.teRunAtInrevalHour.MinimumSize = new System.Drawing.Size(0, 26);
            this.teRunAtInrevalHour.Name = "teRunAtInrevalHour";
            this.teRunAtInrevalHour.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtInrevalHour.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.teRunAtInrevalHour.Properties.Appearance.Options.UseFont = true;
            this.teRunAtInrevalHour.Properties.Appearance.Options.UseForeColor = true;
            this.teRunAtInrevalHour.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtInrevalHour.Properties.AppearanceDisabled.Options.UseFont = true;
            this.teRunAtInrevalHour.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtInrevalHour.Properties.AppearanceFocused.Options.UseFont = true;
            this.teRunAtInrevalHour.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtInrevalHour.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.teRunAtInrevalHour.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.teRunAtInrevalHour.Properties.IsFloatValue = false;
            this.teRunAtInrevalHour.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])";
            this.teRunAtInrevalHour.Properties.Mask.IgnoreMaskBlank = false;
            this.teRunAtInrevalHour.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teRunAtInrevalHour.Properties.Mask.ShowPlaceHolders = false;
            this.teRunAtInrevalHour.Properties.MaxValue = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.teRunAtInrevalHour.Size = new System.Drawing.Size(100, 26);
            this.teRunAtInrevalHour.TabIndex = 18;
            // 
            // lbMin
            // 
            this.lbMin.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lbMin.Appearance.Options.UseFont = true;
            this.lbMin.Appearance.Options.UseTextOptions = true;
            this.lbMin.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lbMin.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lbMin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbMin.Location = new System.Drawing.Point(350, 27);
            this.lbMin.Name = "lbMin";
            this.lbMin.Size = new System.Drawing.Size(23, 19);
            this.lbMin.TabIndex = 22;
            this.lbMin.Text = "min";
            // 
            // lbHour
            // 
            this.lbHour.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lbHour.Appearance.Options.UseFont = true;
            this.lbHour.Appearance.Options.UseTextOptions = true;
            this.lbHour.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lbHour.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lbHour.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbHour.Location = new System.Drawing.Point(209, 27);
            this.lbHour.Name = "lbHour";
            this.lbHour.Size = new System.Drawing.Size(29, 19);
            this.lbHour.TabIndex = 19;
            this.lbHour.Text = "hour";
            // 
            // teRunAtInrevalMinutes
            // 
            this.teRunAtInrevalMinutes.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.teRunAtInrevalMinutes.Location = new System.Drawing.Point(244, 25);
            this.teRunAtInrevalMinutes.MinimumSize = new System.Drawing.Size(0, 26);
            this.teRunAtInrevalMinutes.Name = "teRunAtInrevalMinutes";
            this.teRunAtInrevalMinutes.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtInrevalMinutes.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.teRunAtInrevalMinutes.Properties.Appearance.Options.UseFont = true;
            this.teRunAtInrevalMinutes.Properties.Appearance.Options.UseForeColor = true;
            this.teRunAtInrevalMinutes.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtInrevalMinutes.Properties.AppearanceDisabled.Options.UseFont = true;
            this.teRunAtInrevalMinutes.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtInrevalMinutes.Properties.AppearanceFocused.Options.UseFont = true;
            this.teRunAtInrevalMinutes.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRunAtInrevalMinutes.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.teRunAtInrevalMinutes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.teRunAtInrevalMinutes.Properties.IsFloatValue = false;
            this.teRunAtInrevalMinutes.Properties.Mask.EditMask = "[0-5]?[0-9]";
            this.teRunAtInrevalMinutes.Properties.Mask.IgnoreMaskBlank = false;
            this.teRunAtInrevalMinutes.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teRunAtInrevalMinutes.Properties.Mask.ShowPlaceHolders = false;
            this.teRunAtInrevalMinutes.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.teRunAtInrevalMinutes.Size = new System.Drawing.Size(100, 26);
            this.teRunAtInrevalMinutes.TabIndex = 20;
            // 
            // UpdateSettingsControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pMain);
            this.Name = "UpdateSettingsControl";
            this.Size = new System.Drawing.Size(396, 181);
            ((System.ComponentModel.ISupportInitialize)(this.pMain)).EndInit();
            this.pMain.ResumeLayout(false);
            this.pMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teRunAtIntervalEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRunAtIntervalBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbRunAtTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbRunAtInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRunAtTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRunAtInrevalHour.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRunAtInrevalMinutes.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pMain;
        private DevExpress.XtraEditors.TimeEdit teRunAtIntervalEnd;
        private DevExpress.XtraEditors.LabelControl lbIntervalEnds;
        private DevExpress.XtraEditors.TimeEdit teRunAtIntervalBegin;
        private DevExpress.XtraEditors.CheckEdit chbRunAtTime;
        private DevExpress.XtraEditors.LabelControl lbIntervalBegin;
        private DevExpress.XtraEditors.CheckEdit chbRunAtInterval;
        private DevExpress.XtraEditors.TimeEdit teRunAtTime;
        private DevExpress.XtraEditors.SpinEdit teRunAtInrevalHour;
        private DevExpress.XtraEditors.LabelControl lbMin;
        private DevExpress.XtraEditors.LabelControl lbHour;
        private DevExpress.XtraEditors.SpinEdit teRunAtInrevalMinutes;
    }
}
