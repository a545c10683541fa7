namespace FenlaVio.Screens
{
    sealed partial class LogMessageViewScreen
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
            this.btnClose = new FenlaVio.Controls.CustomButton();
            this.lcMain = new DevExpress.XtraLayout.LayoutControl();
            this.pcBorderMessage = new DevExpress.XtraEditors.PanelControl();
            this._tMessage = new DevExpress.XtraEditors.MemoEdit();
            this.pcBorderDetails = new DevExpress.XtraEditors.PanelControl();
            this._tDetails = new DevExpress.XtraEditors.MemoEdit();
            this._tSource = new DevExpress.XtraEditors.TextEdit();
            this._tTime = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this._lblTime = new DevExpress.XtraLayout.LayoutControlItem();
            this._lblSource = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDetails = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMessage = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).BeginInit();
            this.lcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcBorderMessage)).BeginInit();
            this.pcBorderMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tMessage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcBorderDetails)).BeginInit();
            this.pcBorderDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._tSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._tTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMessage)).BeginInit();
            this.SuspendLayout();
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(835, 536);
            this.btnClose.MaximumSize = new System.Drawing.Size(140, 0);
            this.btnClose.MinimumSize = new System.Drawing.Size(140, 34);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(140, 34);
            this.btnClose.StyleController = this.lcMain;
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.Close_Click);
            this.lcMain.Controls.Add(this.pcBorderMessage);
            this.lcMain.Controls.Add(this.pcBorderDetails);
            this.lcMain.Controls.Add(this.btnClose);
            this.lcMain.Controls.Add(this._tSource);
            this.lcMain.Controls.Add(this._tTime);
            this.lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcMain.Location = new System.Drawing.Point(0, 0);
            this.lcMain.Name = "lcMain";
            this.lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(613, 551, 250, 350);
            this.lcMain.Root = this.layoutControlGroup1;
            this.lcMain.Size = new System.Drawing.Size(985, 580);
            this.lcMain.TabIndex = 12;
            this.lcMain.Text = "layoutControl1";
            this.pcBorderMessage.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.pcBorderMessage.Appearance.Options.UseBackColor = true;
            this.pcBorderMessage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcBorderMessage.Controls.Add(this._tMessage);
            this.pcBorderMessage.Location = new System.Drawing.Point(10, 96);
            this.pcBorderMessage.Name = "pcBorderMessage";
            this.pcBorderMessage.Padding = new System.Windows.Forms.Padding(1);
            this.pcBorderMessage.Size = new System.Drawing.Size(965, 89);
            this.pcBorderMessage.TabIndex = 10;
            this._tMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tMessage.Location = new System.Drawing.Point(1, 1);
            this._tMessage.Name = "_tMessage";
            this._tMessage.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._tMessage.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this._tMessage.Properties.Appearance.Options.UseBackColor = true;
            this._tMessage.Properties.Appearance.Options.UseFont = true;
            this._tMessage.Properties.Appearance.Options.UseTextOptions = true;
            this._tMessage.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._tMessage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._tMessage.Properties.ReadOnly = true;
            this._tMessage.Size = new System.Drawing.Size(963, 87);
            this._tMessage.StyleController = this.lcMain;
            this._tMessage.TabIndex = 7;
            this.pcBorderDetails.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.pcBorderDetails.Appearance.Options.UseBackColor = true;
            this.pcBorderDetails.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcBorderDetails.Controls.Add(this._tDetails);
            this.pcBorderDetails.Location = new System.Drawing.Point(10, 221);
            this.pcBorderDetails.Name = "pcBorderDetails";
            this.pcBorderDetails.Padding = new System.Windows.Forms.Padding(1);
            this.pcBorderDetails.Size = new System.Drawing.Size(965, 290);
            this.pcBorderDetails.TabIndex = 9;
            this._tDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tDetails.Location = new System.Drawing.Point(1, 1);
            this._tDetails.Name = "_tDetails";
            this._tDetails.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._tDetails.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this._tDetails.Properties.Appearance.Options.UseBackColor = true;
            this._tDetails.Properties.Appearance.Options.UseFont = true;
            this._tDetails.Properties.Appearance.Options.UseTextOptions = true;
            this._tDetails.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._tDetails.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._tDetails.Properties.ReadOnly = true;
            this._tDetails.Size = new System.Drawing.Size(963, 288);
            this._tDetails.StyleController = this.lcMain;
            this._tDetails.TabIndex = 3;
            this._tSource.Location = new System.Drawing.Point(280, 26);
            this._tSource.MaximumSize = new System.Drawing.Size(250, 0);
            this._tSource.MinimumSize = new System.Drawing.Size(0, 34);
            this._tSource.Name = "_tSource";
            this._tSource.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._tSource.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this._tSource.Properties.Appearance.Options.UseBackColor = true;
            this._tSource.Properties.Appearance.Options.UseFont = true;
            this._tSource.Properties.ReadOnly = true;
            this._tSource.Size = new System.Drawing.Size(250, 26);
            this._tSource.StyleController = this.lcMain;
            this._tSource.TabIndex = 5;
            this._tTime.Location = new System.Drawing.Point(10, 26);
            this._tTime.MaximumSize = new System.Drawing.Size(250, 0);
            this._tTime.MinimumSize = new System.Drawing.Size(0, 34);
            this._tTime.Name = "_tTime";
            this._tTime.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._tTime.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this._tTime.Properties.Appearance.Options.UseBackColor = true;
            this._tTime.Properties.Appearance.Options.UseFont = true;
            this._tTime.Properties.ReadOnly = true;
            this._tTime.Size = new System.Drawing.Size(250, 26);
            this._tTime.StyleController = this.lcMain;
            this._tTime.TabIndex = 8;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._lblTime,
            this._lblSource,
            this.lciButton,
            this.lciDetails,
            this.lciMessage});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(985, 580);
            this.layoutControlGroup1.TextVisible = false;
            this._lblTime.Control = this._tTime;
            this._lblTime.Location = new System.Drawing.Point(0, 0);
            this._lblTime.Name = "_lblTime";
            this._lblTime.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this._lblTime.Size = new System.Drawing.Size(270, 70);
            this._lblTime.TextLocation = DevExpress.Utils.Locations.Top;
            this._lblTime.TextSize = new System.Drawing.Size(51, 13);
            this._lblSource.Control = this._tSource;
            this._lblSource.Location = new System.Drawing.Point(270, 0);
            this._lblSource.Name = "_lblSource";
            this._lblSource.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this._lblSource.Size = new System.Drawing.Size(715, 70);
            this._lblSource.TextLocation = DevExpress.Utils.Locations.Top;
            this._lblSource.TextSize = new System.Drawing.Size(51, 13);
            this.lciButton.Control = this.btnClose;
            this.lciButton.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciButton.Location = new System.Drawing.Point(0, 521);
            this.lciButton.Name = "lciButton";
            this.lciButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.lciButton.Size = new System.Drawing.Size(985, 59);
            this.lciButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciButton.TextVisible = false;
            this.lciDetails.Control = this.pcBorderDetails;
            this.lciDetails.Location = new System.Drawing.Point(0, 195);
            this.lciDetails.Name = "lciDetails";
            this.lciDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciDetails.Size = new System.Drawing.Size(985, 326);
            this.lciDetails.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciDetails.TextSize = new System.Drawing.Size(51, 13);
            this.lciMessage.Control = this.pcBorderMessage;
            this.lciMessage.Location = new System.Drawing.Point(0, 70);
            this.lciMessage.MinSize = new System.Drawing.Size(55, 80);
            this.lciMessage.Name = "lciMessage";
            this.lciMessage.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciMessage.Size = new System.Drawing.Size(985, 125);
            this.lciMessage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciMessage.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciMessage.TextSize = new System.Drawing.Size(51, 13);
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lcMain);
            this.Name = "LogMessageViewScreen";
            this.Size = new System.Drawing.Size(985, 580);
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).EndInit();
            this.lcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcBorderMessage)).EndInit();
            this.pcBorderMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._tMessage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcBorderDetails)).EndInit();
            this.pcBorderDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._tDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._tSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._tTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMessage)).EndInit();
            this.ResumeLayout(false);
        }
        
        private Controls.CustomButton btnClose;
        private DevExpress.XtraLayout.LayoutControl lcMain;
        private DevExpress.XtraEditors.TextEdit _tSource;
        private DevExpress.XtraEditors.TextEdit _tTime;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem _lblTime;
        private DevExpress.XtraLayout.LayoutControlItem _lblSource;
        private DevExpress.XtraLayout.LayoutControlItem lciButton;
        private DevExpress.XtraEditors.PanelControl pcBorderDetails;
        private DevExpress.XtraEditors.MemoEdit _tDetails;
        private DevExpress.XtraLayout.LayoutControlItem lciDetails;
        private DevExpress.XtraEditors.PanelControl pcBorderMessage;
        private DevExpress.XtraEditors.MemoEdit _tMessage;
        private DevExpress.XtraLayout.LayoutControlItem lciMessage;
    }
}
