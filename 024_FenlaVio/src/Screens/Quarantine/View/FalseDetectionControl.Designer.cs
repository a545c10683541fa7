namespace FenlaVio.Screens.Quarantine.View
{
    internal sealed partial class FalseDetectionControl
    {
        private FenlaVio.Controls.CustomButton bSend;
        private FenlaVio.Controls.CustomButton bCancel;
        private DevExpress.XtraLayout.LayoutControl lcMain;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMain;
        private DevExpress.XtraLayout.EmptySpaceItem esiQuestion;
        private DevExpress.XtraLayout.LayoutControlItem lciYes;
        private DevExpress.XtraLayout.LayoutControlItem lciNo;
        private DevExpress.XtraEditors.MemoEdit meText;
        private DevExpress.XtraEditors.TextEdit teEmail;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraEditors.TextEdit teBelong;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private DevExpress.XtraLayout.LayoutControlItem lciEmail;
        private DevExpress.XtraLayout.LayoutControlItem lciBelong;
        private DevExpress.XtraLayout.EmptySpaceItem esiContacts;
        private DevExpress.XtraEditors.PanelControl pcBorder;
        private DevExpress.XtraLayout.LayoutControlItem lciText;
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
        private void InitializeComponent()
        {
            this.bSend = new FenlaVio.Controls.CustomButton();
            this.lcMain = new DevExpress.XtraLayout.LayoutControl();
            this.pcBorder = new DevExpress.XtraEditors.PanelControl();
            this.meText = new DevExpress.XtraEditors.MemoEdit();
            this.teEmail = new DevExpress.XtraEditors.TextEdit();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.teBelong = new DevExpress.XtraEditors.TextEdit();
            this.bCancel = new FenlaVio.Controls.CustomButton();
            this.lcgMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.esiQuestion = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciYes = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNo = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBelong = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.esiContacts = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciText = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).BeginInit();
            this.lcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcBorder)).BeginInit();
            this.pcBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBelong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiQuestion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciYes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBelong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciText)).BeginInit();
            this.SuspendLayout();
            // 
            // bSend
            // 
            this.bSend.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bSend.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bSend.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bSend.Appearance.Options.UseFont = true;
            this.bSend.Appearance.Options.UseForeColor = true;
            this.bSend.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bSend.AppearanceDisabled.Options.UseForeColor = true;
            this.bSend.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bSend.AppearanceHovered.Options.UseForeColor = true;
            this.bSend.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bSend.AppearancePressed.Options.UseForeColor = true;
            this.bSend.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bSend.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bSend.Location = new System.Drawing.Point(405, 394);
            this.bSend.MaximumSize = new System.Drawing.Size(130, 0);
            this.bSend.MinimumSize = new System.Drawing.Size(130, 34);
            this.bSend.Name = "bSend";
            this.bSend.Size = new System.Drawing.Size(130, 34);
            this.bSend.StyleController = this.lcMain;
            this.bSend.TabIndex = 93;
            this.bSend.Text = "Send";
            // 
            // lcMain
            // 
            this.lcMain.Controls.Add(this.pcBorder);
            this.lcMain.Controls.Add(this.teEmail);
            this.lcMain.Controls.Add(this.teName);
            this.lcMain.Controls.Add(this.teBelong);
            this.lcMain.Controls.Add(this.bCancel);
            this.lcMain.Controls.Add(this.bSend);
            this.lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcMain.Location = new System.Drawing.Point(0, 0);
            this.lcMain.Name = "lcMain";
            this.lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(454, 203, 616, 607);
            this.lcMain.Root = this.lcgMain;
            this.lcMain.Size = new System.Drawing.Size(718, 461);
            this.lcMain.TabIndex = 94;
            this.lcMain.Text = "layoutControl1";
            // 
            // pcBorder
            // 
            this.pcBorder.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.pcBorder.Appearance.Options.UseBackColor = true;
            this.pcBorder.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcBorder.Controls.Add(this.meText);
            this.pcBorder.Location = new System.Drawing.Point(33, 112);
            this.pcBorder.Name = "pcBorder";
            this.pcBorder.Padding = new System.Windows.Forms.Padding(1);
            this.pcBorder.Size = new System.Drawing.Size(652, 70);
            this.pcBorder.TabIndex = 98;
            // 
            // meText
            // 
            this.meText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meText.Location = new System.Drawing.Point(1, 1);
            this.meText.Name = "meText";
            this.meText.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.meText.Properties.Appearance.Options.UseFont = true;
            this.meText.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.meText.Size = new System.Drawing.Size(650, 68);
            this.meText.TabIndex = 97;
            // 
            // teEmail
            // 
            this.teEmail.Location = new System.Drawing.Point(397, 340);
            this.teEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.teEmail.MinimumSize = new System.Drawing.Size(0, 34);
            this.teEmail.Name = "teEmail";
            this.teEmail.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.teEmail.Properties.Appearance.Options.UseFont = true;
            this.teEmail.Size = new System.Drawing.Size(288, 34);
            this.teEmail.StyleController = this.lcMain;
            this.teEmail.TabIndex = 96;
            // 
            // teName
            // 
            this.teName.Location = new System.Drawing.Point(33, 340);
            this.teName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.teName.MinimumSize = new System.Drawing.Size(0, 34);
            this.teName.Name = "teName";
            this.teName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.teName.Properties.Appearance.Options.UseFont = true;
            this.teName.Size = new System.Drawing.Size(344, 34);
            this.teName.StyleController = this.lcMain;
            this.teName.TabIndex = 95;
            // 
            // teBelong
            // 
            this.teBelong.Location = new System.Drawing.Point(33, 224);
            this.teBelong.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.teBelong.MinimumSize = new System.Drawing.Size(0, 34);
            this.teBelong.Name = "teBelong";
            this.teBelong.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.teBelong.Properties.Appearance.Options.UseFont = true;
            this.teBelong.Size = new System.Drawing.Size(652, 34);
            this.teBelong.StyleController = this.lcMain;
            this.teBelong.TabIndex = 94;
            // 
            // bCancel
            // 
            this.bCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bCancel.Appearance.Options.UseFont = true;
            this.bCancel.Appearance.Options.UseForeColor = true;
            this.bCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.bCancel.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bCancel.AppearanceHovered.Options.UseForeColor = true;
            this.bCancel.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bCancel.AppearancePressed.Options.UseForeColor = true;
            this.bCancel.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(555, 394);
            this.bCancel.MaximumSize = new System.Drawing.Size(130, 0);
            this.bCancel.MinimumSize = new System.Drawing.Size(130, 34);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(130, 34);
            this.bCancel.StyleController = this.lcMain;
            this.bCancel.TabIndex = 92;
            this.bCancel.Text = "Cancel";
            // 
            // lcgMain
            // 
            this.lcgMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.lcgMain.GroupBordersVisible = false;
            this.lcgMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.esiQuestion,
            this.lciYes,
            this.lciNo,
            this.lciBelong,
            this.lciName,
            this.lciEmail,
            this.esiContacts,
            this.lciText});
            this.lcgMain.Location = new System.Drawing.Point(0, 0);
            this.lcgMain.Name = "Root";
            this.lcgMain.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            this.lcgMain.Size = new System.Drawing.Size(718, 461);
            this.lcgMain.TextVisible = false;
            // 
            // esiQuestion
            // 
            this.esiQuestion.AllowHotTrack = false;
            this.esiQuestion.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.esiQuestion.AppearanceItemCaption.Options.UseFont = true;
            this.esiQuestion.AppearanceItemCaption.Options.UseTextOptions = true;
            this.esiQuestion.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.esiQuestion.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.esiQuestion.Location = new System.Drawing.Point(0, 0);
            this.esiQuestion.MaxSize = new System.Drawing.Size(0, 60);
            this.esiQuestion.MinSize = new System.Drawing.Size(406, 60);
            this.esiQuestion.Name = "esiQuestion";
            this.esiQuestion.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.esiQuestion.Size = new System.Drawing.Size(672, 60);
            this.esiQuestion.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.esiQuestion.Text = "Please help us to get this issue resolved as quickly as possible by providing add" +
                "itional important information:";
            this.esiQuestion.TextSize = new System.Drawing.Size(286, 0);
            this.esiQuestion.TextVisible = true;
            // 
            // lciYes
            // 
            this.lciYes.Control = this.bSend;
            this.lciYes.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciYes.Location = new System.Drawing.Point(0, 364);
            this.lciYes.Name = "lciYes";
            this.lciYes.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciYes.Size = new System.Drawing.Size(522, 54);
            this.lciYes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Minimum;
            this.lciYes.TextSize = new System.Drawing.Size(0, 0);
            this.lciYes.TextVisible = false;
            // 
            // lciNo
            // 
            this.lciNo.Control = this.bCancel;
            this.lciNo.Location = new System.Drawing.Point(522, 364);
            this.lciNo.Name = "lciNo";
            this.lciNo.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciNo.Size = new System.Drawing.Size(150, 54);
            this.lciNo.TextSize = new System.Drawing.Size(0, 0);
            this.lciNo.TextVisible = false;
            // 
            // lciBelong
            // 
            this.lciBelong.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciBelong.AppearanceItemCaption.Options.UseFont = true;
            this.lciBelong.Control = this.teBelong;
            this.lciBelong.Location = new System.Drawing.Point(0, 172);
            this.lciBelong.Name = "lciBelong";
            this.lciBelong.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciBelong.Size = new System.Drawing.Size(672, 76);
            this.lciBelong.Text = "To which program/company does it belong to?";
            this.lciBelong.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciBelong.TextSize = new System.Drawing.Size(286, 19);
            // 
            // lciName
            // 
            this.lciName.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciName.AppearanceItemCaption.Options.UseFont = true;
            this.lciName.Control = this.teName;
            this.lciName.Location = new System.Drawing.Point(0, 288);
            this.lciName.Name = "lciName";
            this.lciName.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciName.Size = new System.Drawing.Size(364, 76);
            this.lciName.Text = "Name:";
            this.lciName.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciName.TextSize = new System.Drawing.Size(286, 19);
            // 
            // lciEmail
            // 
            this.lciEmail.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciEmail.AppearanceItemCaption.Options.UseFont = true;
            this.lciEmail.Control = this.teEmail;
            this.lciEmail.Location = new System.Drawing.Point(364, 288);
            this.lciEmail.MinSize = new System.Drawing.Size(290, 60);
            this.lciEmail.Name = "lciEmail";
            this.lciEmail.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciEmail.Size = new System.Drawing.Size(308, 76);
            this.lciEmail.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciEmail.Text = "Email:";
            this.lciEmail.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciEmail.TextSize = new System.Drawing.Size(286, 19);
            // 
            // esiContacts
            // 
            this.esiContacts.AllowHotTrack = false;
            this.esiContacts.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.esiContacts.AppearanceItemCaption.Options.UseFont = true;
            this.esiContacts.CustomizationFormText = "If you require a reply, please enter your contact details (optional):";
            this.esiContacts.Location = new System.Drawing.Point(0, 248);
            this.esiContacts.MaxSize = new System.Drawing.Size(0, 40);
            this.esiContacts.MinSize = new System.Drawing.Size(406, 40);
            this.esiContacts.Name = "esiContacts";
            this.esiContacts.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.esiContacts.Size = new System.Drawing.Size(672, 40);
            this.esiContacts.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.esiContacts.Text = "If you require a reploy, please enter you contact details(optional):";
            this.esiContacts.TextSize = new System.Drawing.Size(286, 0);
            this.esiContacts.TextVisible = true;
            // 
            // lciText
            // 
            this.lciText.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciText.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciText.AppearanceItemCaption.Options.UseFont = true;
            this.lciText.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciText.Control = this.pcBorder;
            this.lciText.Location = new System.Drawing.Point(0, 60);
            this.lciText.Name = "lciText";
            this.lciText.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciText.Size = new System.Drawing.Size(672, 112);
            this.lciText.Text = "Why do you think this shouldn`t be alerted?";
            this.lciText.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciText.TextSize = new System.Drawing.Size(286, 19);
            // 
            // FalseDetectionControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lcMain);
            this.Name = "FalseDetectionControl";
            this.Size = new System.Drawing.Size(718, 461);
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).EndInit();
            this.lcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcBorder)).EndInit();
            this.pcBorder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBelong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiQuestion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciYes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBelong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciText)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
