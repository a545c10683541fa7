namespace FenlaVio.Screens
{
    partial class JobViewScreen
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
            this._pContent = new DevExpress.XtraEditors.PanelControl();
            this.cbBack = new FenlaVio.Controls.CustomButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cbRestart = new FenlaVio.Controls.CustomButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciContent = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBack = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRestart = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._pContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRestart)).BeginInit();
            this.SuspendLayout();
            // 
            // _pContent
            // 
            this._pContent.Appearance.BackColor = System.Drawing.Color.White;
            this._pContent.Appearance.Options.UseBackColor = true;
            this._pContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._pContent.Location = new System.Drawing.Point(10, 10);
            this._pContent.Name = "_pContent";
            this._pContent.Size = new System.Drawing.Size(583, 505);
            this._pContent.TabIndex = 0;
            // 
            // cbBack
            // 
            this.cbBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBack.Appearance.ForeColor = System.Drawing.Color.FromArgb(3, 133, 198);
            this.cbBack.Appearance.Options.UseForeColor = true;
            this.cbBack.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(203, 232, 249);
            this.cbBack.AppearanceDisabled.Options.UseForeColor = true;
            this.cbBack.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(4, 169, 251);
            this.cbBack.AppearanceHovered.Options.UseForeColor = true;
            this.cbBack.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(2, 101, 151);
            this.cbBack.AppearancePressed.Options.UseForeColor = true;
            this.cbBack.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.cbBack.Location = new System.Drawing.Point(463, 535);
            this.cbBack.MaximumSize = new System.Drawing.Size(130, 0);
            this.cbBack.MinimumSize = new System.Drawing.Size(130, 34);
            this.cbBack.Name = "cbBack";
            this.cbBack.Size = new System.Drawing.Size(130, 34);
            this.cbBack.StyleController = this.layoutControl1;
            this.cbBack.TabIndex = 0;
            this.cbBack.Text = "Back";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.cbRestart);
            this.layoutControl1.Controls.Add(this.cbBack);
            this.layoutControl1.Controls.Add(this._pContent);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(613, 350, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(603, 579);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // cbRestart
            // 
            this.cbRestart.Appearance.ForeColor = System.Drawing.Color.FromArgb(3, 133, 198);
            this.cbRestart.Appearance.Options.UseForeColor = true;
            this.cbRestart.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(203, 232, 249);
            this.cbRestart.AppearanceDisabled.Options.UseForeColor = true;
            this.cbRestart.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(4, 169, 251);
            this.cbRestart.AppearanceHovered.Options.UseForeColor = true;
            this.cbRestart.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(2, 101, 151);
            this.cbRestart.AppearancePressed.Options.UseForeColor = true;
            this.cbRestart.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.cbRestart.Location = new System.Drawing.Point(313, 535);
            this.cbRestart.MaximumSize = new System.Drawing.Size(130, 0);
            this.cbRestart.MinimumSize = new System.Drawing.Size(130, 34);
            this.cbRestart.Name = "cbRestart";
            this.cbRestart.Size = new System.Drawing.Size(130, 34);
            this.cbRestart.StyleController = this.layoutControl1;
            this.cbRestart.TabIndex = 4;
            this.cbRestart.Text = "Restart";
            this.cbRestart.Click += new System.EventHandler(this.Restart_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciContent,
            this.lciBack,
            this.lciRestart});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(603, 579);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciContent
            // 
            this.lciContent.Control = this._pContent;
            this.lciContent.Location = new System.Drawing.Point(0, 0);
            this.lciContent.Name = "lciContent";
            this.lciContent.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciContent.Size = new System.Drawing.Size(603, 525);
            this.lciContent.TextSize = new System.Drawing.Size(0, 0);
            this.lciContent.TextVisible = false;
            // 
            // lciBack
            // 
            this.lciBack.Control = this.cbBack;
            this.lciBack.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciBack.Location = new System.Drawing.Point(453, 525);
            this.lciBack.Name = "lciBack";
            this.lciBack.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciBack.Size = new System.Drawing.Size(150, 54);
            this.lciBack.TextSize = new System.Drawing.Size(0, 0);
            this.lciBack.TextVisible = false;
            // 
            // lciRestart
            // 
            this.lciRestart.Control = this.cbRestart;
            this.lciRestart.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciRestart.Location = new System.Drawing.Point(0, 525);
            this.lciRestart.Name = "lciRestart";
            this.lciRestart.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciRestart.Size = new System.Drawing.Size(453, 54);
            this.lciRestart.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciRestart.TextSize = new System.Drawing.Size(0, 0);
            this.lciRestart.TextVisible = false;
            // 
            // JobViewScreen
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "JobViewScreen";
            this.Size = new System.Drawing.Size(603, 579);
            ((System.ComponentModel.ISupportInitialize)(this._pContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRestart)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl _pContent;
        private FenlaVio.Controls.CustomButton cbBack;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciContent;
        private DevExpress.XtraLayout.LayoutControlItem lciBack;
        private FenlaVio.Controls.CustomButton cbRestart;
        private DevExpress.XtraLayout.LayoutControlItem lciRestart;
    }
}
