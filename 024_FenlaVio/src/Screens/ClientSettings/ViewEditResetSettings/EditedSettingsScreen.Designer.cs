namespace FenlaVio.Screens.ClientSettings.ViewEditResetSettings
{
    partial class EditedSettingsScreen
    {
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
            if (disposing)
            {
                components?.Dispose();

                ScrollHelper?.DisableScrollOnMouseWheel();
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
			this.lc = new DevExpress.XtraLayout.LayoutControl();
			this.pcSettingsControl = new DevExpress.XtraEditors.PanelControl();
			this.btnResetAll = new FenlaVio.Controls.CustomButton();
			this.btnClose = new FenlaVio.Controls.CustomButton();
			this.btnApply = new FenlaVio.Controls.CustomButton();
			this.lcg = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lciClose = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciApply = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciResetAll = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciMain = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.lc)).BeginInit();
			this.lc.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pcSettingsControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciApply)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciResetAll)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciMain)).BeginInit();
			this.SuspendLayout();
			// 
			// lc
			// 
			this.lc.Controls.Add(this.pcSettingsControl);
			this.lc.Controls.Add(this.btnResetAll);
			this.lc.Controls.Add(this.btnClose);
			this.lc.Controls.Add(this.btnApply);
			this.lc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lc.Location = new System.Drawing.Point(0, 0);
			this.lc.Name = "lc";
			this.lc.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(781, 402, 250, 350);
			this.lc.Root = this.lcg;
			this.lc.Size = new System.Drawing.Size(700, 631);
			this.lc.TabIndex = 0;
			this.lc.Text = "layoutControl1";
			// 
			// pcSettingsControl
			// 
			this.pcSettingsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
			this.pcSettingsControl.Appearance.Options.UseBackColor = true;
			this.pcSettingsControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pcSettingsControl.Location = new System.Drawing.Point(20, 20);
			this.pcSettingsControl.Name = "pcSettingsControl";
			this.pcSettingsControl.Padding = new System.Windows.Forms.Padding(1);
			this.pcSettingsControl.Size = new System.Drawing.Size(660, 537);
			this.pcSettingsControl.TabIndex = 8;
			// 
			// btnResetAll
			// 
			this.btnResetAll.Appearance.Options.UseFont = true;
			this.btnResetAll.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
			this.btnResetAll.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.btnResetAll.Location = new System.Drawing.Point(20, 577);
			this.btnResetAll.MaximumSize = new System.Drawing.Size(130, 0);
			this.btnResetAll.MinimumSize = new System.Drawing.Size(130, 34);
			this.btnResetAll.Name = "btnResetAll";
			this.btnResetAll.Size = new System.Drawing.Size(130, 34);
			this.btnResetAll.StyleController = this.lc;
			this.btnResetAll.TabIndex = 7;
			this.btnResetAll.Text = "Reset all";
			this.btnResetAll.Click += new System.EventHandler(this.ResetAll_Click);
			// 
			// btnClose
			// 
			this.btnClose.Appearance.Options.UseFont = true;
			this.btnClose.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(550, 577);
			this.btnClose.MaximumSize = new System.Drawing.Size(130, 0);
			this.btnClose.MinimumSize = new System.Drawing.Size(130, 34);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(130, 34);
			this.btnClose.StyleController = this.lc;
			this.btnClose.TabIndex = 6;
			this.btnClose.Text = "Close";
			// 
			// btnApply
			// 
			this.btnApply.Appearance.ForeColor = System.Drawing.Color.White;
			this.btnApply.Appearance.Options.UseFont = true;
			this.btnApply.Appearance.Options.UseForeColor = true;
			this.btnApply.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
			this.btnApply.AppearanceDisabled.Options.UseForeColor = true;
			this.btnApply.AppearanceHovered.ForeColor = System.Drawing.Color.White;
			this.btnApply.AppearanceHovered.Options.UseForeColor = true;
			this.btnApply.AppearancePressed.ForeColor = System.Drawing.Color.White;
			this.btnApply.AppearancePressed.Options.UseForeColor = true;
			this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnApply.Location = new System.Drawing.Point(400, 577);
			this.btnApply.MaximumSize = new System.Drawing.Size(130, 0);
			this.btnApply.MinimumSize = new System.Drawing.Size(130, 34);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(130, 34);
			this.btnApply.StyleController = this.lc;
			this.btnApply.TabIndex = 5;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.Apply_Click);
			// 
			// lcg
			// 
			this.lcg.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this.lcg.GroupBordersVisible = false;
			this.lcg.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciClose,
            this.lciApply,
            this.lciResetAll,
            this.lciMain});
			this.lcg.Location = new System.Drawing.Point(0, 0);
			this.lcg.Name = "Root";
			this.lcg.Size = new System.Drawing.Size(700, 631);
			this.lcg.TextVisible = false;
			// 
			// lciClose
			// 
			this.lciClose.Control = this.btnClose;
			this.lciClose.Location = new System.Drawing.Point(530, 557);
			this.lciClose.Name = "lciClose";
			this.lciClose.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciClose.Size = new System.Drawing.Size(150, 54);
			this.lciClose.TextSize = new System.Drawing.Size(0, 0);
			this.lciClose.TextVisible = false;
			// 
			// lciApply
			// 
			this.lciApply.Control = this.btnApply;
			this.lciApply.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lciApply.Location = new System.Drawing.Point(150, 557);
			this.lciApply.Name = "lciApply";
			this.lciApply.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciApply.Size = new System.Drawing.Size(380, 54);
			this.lciApply.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciApply.TextSize = new System.Drawing.Size(0, 0);
			this.lciApply.TextVisible = false;
			// 
			// lciResetAll
			// 
			this.lciResetAll.Control = this.btnResetAll;
			this.lciResetAll.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.lciResetAll.Location = new System.Drawing.Point(0, 557);
			this.lciResetAll.Name = "lciResetAll";
			this.lciResetAll.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciResetAll.Size = new System.Drawing.Size(150, 54);
			this.lciResetAll.TextSize = new System.Drawing.Size(0, 0);
			this.lciResetAll.TextVisible = false;
			// 
			// lciMain
			// 
			this.lciMain.Control = this.pcSettingsControl;
			this.lciMain.Location = new System.Drawing.Point(0, 0);
			this.lciMain.Name = "lciMain";
			this.lciMain.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciMain.Size = new System.Drawing.Size(680, 557);
			this.lciMain.TextSize = new System.Drawing.Size(0, 0);
			this.lciMain.TextVisible = false;
			// 
			// EditedSettingsScreen
			// 
			this.Appearance.BackColor = System.Drawing.Color.White;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lc);
			this.Name = "EditedSettingsScreen";
			this.Size = new System.Drawing.Size(700, 631);
			((System.ComponentModel.ISupportInitialize)(this.lc)).EndInit();
			this.lc.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pcSettingsControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciClose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciApply)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciResetAll)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciMain)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl lc;
        private Controls.CustomButton btnClose;
        private Controls.CustomButton btnApply;
        private DevExpress.XtraLayout.LayoutControlGroup lcg;
        private DevExpress.XtraLayout.LayoutControlItem lciClose;
        private DevExpress.XtraLayout.LayoutControlItem lciApply;
        private Controls.CustomButton btnResetAll;
        private DevExpress.XtraLayout.LayoutControlItem lciResetAll;
        private DevExpress.XtraEditors.PanelControl pcSettingsControl;
        private DevExpress.XtraLayout.LayoutControlItem lciMain;

    }
}
