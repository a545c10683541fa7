namespace FenlaVio.Screens.ClientSettings
{
    partial class UserGroupsScreen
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
            this.components = new System.ComponentModel.Container();
            this.cmGroups = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiClone = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.bAddUser = new FenlaVio.Controls.CustomButton();
            this.lc = new DevExpress.XtraLayout.LayoutControl();
            this.bClone = new FenlaVio.Controls.CustomButton();
            this.bDelete = new FenlaVio.Controls.CustomButton();
            this.bDeleteSelectedUsers = new FenlaVio.Controls.CustomButton();
            this.bAddDomainUsers = new FenlaVio.Controls.CustomButton();
            this.scGroupSettings = new DevExpress.XtraEditors.SplitContainerControl();
            this.pTree = new DevExpress.XtraEditors.PanelControl();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabUsers = new DevExpress.XtraTab.XtraTabPage();
            this.pUsers = new DevExpress.XtraEditors.PanelControl();
            this.tabUsersGroupPermissions = new DevExpress.XtraTab.XtraTabPage();
            this.pSettings = new DevExpress.XtraEditors.PanelControl();
            this.lcg = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciMain = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddUser = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddDomainUsers = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeleteSelectedUsers = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeleteGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciClone = new DevExpress.XtraLayout.LayoutControlItem();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.cmGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lc)).BeginInit();
            this.lc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scGroupSettings)).BeginInit();
            this.scGroupSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pUsers)).BeginInit();
            this.tabUsersGroupPermissions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddDomainUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteSelectedUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClone)).BeginInit();
            this.SuspendLayout();
            // 
            // cmGroups
            // 
            this.cmGroups.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiClone,
            this.tsmiEdit,
            this.tsmiDelete});
            this.cmGroups.Name = "cmGroups";
            this.cmGroups.Size = new System.Drawing.Size(108, 70);
            // 
            // tsmiClone
            // 
            this.tsmiClone.Name = "tsmiClone";
            this.tsmiClone.Size = new System.Drawing.Size(107, 22);
            this.tsmiClone.Text = "Clone";
            this.tsmiClone.Click += new System.EventHandler(this.tsmiClone_Click);
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.Name = "tsmiEdit";
            this.tsmiEdit.Size = new System.Drawing.Size(107, 22);
            this.tsmiEdit.Text = "Edit";
            this.tsmiEdit.Click += new System.EventHandler(this.tsmiEdit_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(107, 22);
            this.tsmiDelete.Text = "Delete";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // bAddUser
            // 
            this.bAddUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bAddUser.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bAddUser.Location = new System.Drawing.Point(898, 608);
            this.bAddUser.MaximumSize = new System.Drawing.Size(130, 34);
            this.bAddUser.MinimumSize = new System.Drawing.Size(130, 34);
            this.bAddUser.Name = "bAddUser";
            this.bAddUser.Size = new System.Drawing.Size(130, 34);
            this.bAddUser.StyleController = this.lc;
            this.bAddUser.TabIndex = 12;
            this.bAddUser.Text = "Add";
            this.bAddUser.Click += new System.EventHandler(this._bAddUser_Click);
            // 
            // lc
            // 
            this.lc.Controls.Add(this.bClone);
            this.lc.Controls.Add(this.bDelete);
            this.lc.Controls.Add(this.bDeleteSelectedUsers);
            this.lc.Controls.Add(this.bAddUser);
            this.lc.Controls.Add(this.bAddDomainUsers);
            this.lc.Controls.Add(this.scGroupSettings);
            this.lc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lc.Location = new System.Drawing.Point(0, 0);
            this.lc.Name = "lc";
            this.lc.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(835, 433, 391, 564);
            this.lc.Root = this.lcg;
            this.lc.Size = new System.Drawing.Size(1038, 662);
            this.lc.TabIndex = 3;
            this.lc.Text = "layoutControl1";
            // 
            // bClone
            // 
            this.bClone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bClone.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bClone.Location = new System.Drawing.Point(10, 608);
            this.bClone.MaximumSize = new System.Drawing.Size(130, 34);
            this.bClone.MinimumSize = new System.Drawing.Size(130, 34);
            this.bClone.Name = "bClone";
            this.bClone.Size = new System.Drawing.Size(130, 34);
            this.bClone.StyleController = this.lc;
            this.bClone.TabIndex = 10;
            this.bClone.Text = "Clone";
            this.bClone.Click += new System.EventHandler(this.bClone_Click);
            // 
            // bDelete
            // 
            this.bDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bDelete.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bDelete.Location = new System.Drawing.Point(160, 608);
            this.bDelete.MaximumSize = new System.Drawing.Size(130, 34);
            this.bDelete.MinimumSize = new System.Drawing.Size(130, 34);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(130, 34);
            this.bDelete.StyleController = this.lc;
            this.bDelete.TabIndex = 11;
            this.bDelete.Text = "Delete";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bDeleteSelectedUsers
            // 
            this.bDeleteSelectedUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bDeleteSelectedUsers.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bDeleteSelectedUsers.Location = new System.Drawing.Point(598, 608);
            this.bDeleteSelectedUsers.MaximumSize = new System.Drawing.Size(130, 34);
            this.bDeleteSelectedUsers.MinimumSize = new System.Drawing.Size(130, 34);
            this.bDeleteSelectedUsers.Name = "bDeleteSelectedUsers";
            this.bDeleteSelectedUsers.Size = new System.Drawing.Size(130, 34);
            this.bDeleteSelectedUsers.StyleController = this.lc;
            this.bDeleteSelectedUsers.TabIndex = 14;
            this.bDeleteSelectedUsers.Text = "Delete";
            this.bDeleteSelectedUsers.Click += new System.EventHandler(this._bDeleteSelectedUsers_Click);
            // 
            // bAddDomainUsers
            // 
            this.bAddDomainUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bAddDomainUsers.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bAddDomainUsers.Location = new System.Drawing.Point(748, 608);
            this.bAddDomainUsers.MaximumSize = new System.Drawing.Size(130, 34);
            this.bAddDomainUsers.MinimumSize = new System.Drawing.Size(130, 34);
            this.bAddDomainUsers.Name = "bAddDomainUsers";
            this.bAddDomainUsers.Size = new System.Drawing.Size(130, 34);
            this.bAddDomainUsers.StyleController = this.lc;
            this.bAddDomainUsers.TabIndex = 13;
            this.bAddDomainUsers.Text = "Add Network";
            this.bAddDomainUsers.Click += new System.EventHandler(this._btnAddDomainUsers_Click);
            // 
            // scGroupSettings
            // 
            this.scGroupSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.scGroupSettings.Appearance.Options.UseFont = true;
            this.scGroupSettings.Location = new System.Drawing.Point(10, 10);
            this.scGroupSettings.Name = "scGroupSettings";
            // 
            // scGroupSettings.Panel1
            // 
            this.scGroupSettings.Panel1.Controls.Add(this.pTree);
            this.scGroupSettings.Panel1.Text = "Panel1";
            // 
            // scGroupSettings.Panel2
            // 
            this.scGroupSettings.Panel2.Controls.Add(this.tabControl);
            this.scGroupSettings.Panel2.Text = "Panel2";
            this.scGroupSettings.Size = new System.Drawing.Size(1018, 578);
            this.scGroupSettings.SplitterPosition = 279;
            this.scGroupSettings.TabIndex = 0;
            // 
            // pTree
            // 
            this.pTree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTree.Location = new System.Drawing.Point(0, 0);
            this.pTree.Name = "pTree";
            this.pTree.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pTree.Size = new System.Drawing.Size(279, 578);
            this.pTree.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tabControl.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.tabControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabControl.Appearance.Options.UseBackColor = true;
            this.tabControl.Appearance.Options.UseBorderColor = true;
            this.tabControl.Appearance.Options.UseFont = true;
            this.tabControl.AppearancePage.Header.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabControl.AppearancePage.Header.Options.UseFont = true;
            this.tabControl.AppearancePage.Header.Options.UseTextOptions = true;
            this.tabControl.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tabControl.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabControl.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tabControl.AppearancePage.HeaderDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabControl.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.tabControl.AppearancePage.HeaderHotTracked.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabControl.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.tabControl.AppearancePage.PageClient.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabControl.AppearancePage.PageClient.Options.UseFont = true;
            this.tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
            this.tabControl.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.LookAndFeel.SkinName = "TempTorteTec";
            this.tabControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabUsers;
            this.tabControl.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
            this.tabControl.Size = new System.Drawing.Size(734, 578);
            this.tabControl.TabIndex = 1;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabUsers,
            this.tabUsersGroupPermissions});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            // 
            // tabUsers
            // 
            this.tabUsers.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabUsers.Appearance.Header.Options.UseFont = true;
            this.tabUsers.Appearance.HeaderActive.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabUsers.Appearance.HeaderActive.Options.UseFont = true;
            this.tabUsers.Appearance.HeaderHotTracked.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabUsers.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabUsers.Controls.Add(this.pUsers);
            this.tabUsers.Name = "tabUsers";
            this.tabUsers.Size = new System.Drawing.Size(726, 538);
            this.tabUsers.Text = "Users";
            // 
            // pUsers
            // 
            this.pUsers.Appearance.BackColor = System.Drawing.Color.White;
            this.pUsers.Appearance.Options.UseBackColor = true;
            this.pUsers.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pUsers.Location = new System.Drawing.Point(0, 0);
            this.pUsers.Name = "pUsers";
            this.pUsers.Size = new System.Drawing.Size(726, 538);
            this.pUsers.TabIndex = 3;
            // 
            // tabUsersGroupPermissions
            // 
            this.tabUsersGroupPermissions.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabUsersGroupPermissions.Appearance.Header.Options.UseFont = true;
            this.tabUsersGroupPermissions.Appearance.HeaderActive.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabUsersGroupPermissions.Appearance.HeaderActive.Options.UseFont = true;
            this.tabUsersGroupPermissions.Appearance.HeaderHotTracked.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabUsersGroupPermissions.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabUsersGroupPermissions.Controls.Add(this.pSettings);
            this.tabUsersGroupPermissions.Name = "tabUsersGroupPermissions";
            this.tabUsersGroupPermissions.Size = new System.Drawing.Size(713, 548);
            this.tabUsersGroupPermissions.Text = "Group permissions";
            // 
            // pSettings
            // 
            this.pSettings.Appearance.BackColor = System.Drawing.Color.White;
            this.pSettings.Appearance.Options.UseBackColor = true;
            this.pSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pSettings.Location = new System.Drawing.Point(0, 0);
            this.pSettings.Name = "pSettings";
            this.pSettings.Size = new System.Drawing.Size(713, 548);
            this.pSettings.TabIndex = 2;
            // 
            // lcg
            // 
            this.lcg.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcg.GroupBordersVisible = false;
            this.lcg.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciMain,
            this.lciAddUser,
            this.lciAddDomainUsers,
            this.lciDeleteSelectedUsers,
            this.lciDeleteGroup,
            this.lciClone});
            this.lcg.Location = new System.Drawing.Point(0, 0);
            this.lcg.Name = "lcg";
            this.lcg.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.lcg.Size = new System.Drawing.Size(1038, 662);
            this.lcg.TextVisible = false;
            // 
            // lciMain
            // 
            this.lciMain.Control = this.scGroupSettings;
            this.lciMain.Location = new System.Drawing.Point(0, 0);
            this.lciMain.Name = "lciMain";
            this.lciMain.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciMain.Size = new System.Drawing.Size(1038, 598);
            this.lciMain.TextSize = new System.Drawing.Size(0, 0);
            this.lciMain.TextVisible = false;
            // 
            // lciAddUser
            // 
            this.lciAddUser.Control = this.bAddUser;
            this.lciAddUser.Location = new System.Drawing.Point(888, 598);
            this.lciAddUser.Name = "lciAddUser";
            this.lciAddUser.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciAddUser.Size = new System.Drawing.Size(150, 54);
            this.lciAddUser.TextSize = new System.Drawing.Size(0, 0);
            this.lciAddUser.TextVisible = false;
            // 
            // lciAddDomainUsers
            // 
            this.lciAddDomainUsers.Control = this.bAddDomainUsers;
            this.lciAddDomainUsers.Location = new System.Drawing.Point(738, 598);
            this.lciAddDomainUsers.Name = "lciAddDomainUsers";
            this.lciAddDomainUsers.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciAddDomainUsers.Size = new System.Drawing.Size(150, 54);
            this.lciAddDomainUsers.TextSize = new System.Drawing.Size(0, 0);
            this.lciAddDomainUsers.TextVisible = false;
            // 
            // lciDeleteSelectedUsers
            // 
            this.lciDeleteSelectedUsers.Control = this.bDeleteSelectedUsers;
            this.lciDeleteSelectedUsers.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciDeleteSelectedUsers.Location = new System.Drawing.Point(300, 598);
            this.lciDeleteSelectedUsers.Name = "lciDeleteSelectedUsers";
            this.lciDeleteSelectedUsers.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciDeleteSelectedUsers.Size = new System.Drawing.Size(438, 54);
            this.lciDeleteSelectedUsers.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDeleteSelectedUsers.TextSize = new System.Drawing.Size(0, 0);
            this.lciDeleteSelectedUsers.TextVisible = false;
            // 
            // lciDeleteGroup
            // 
            this.lciDeleteGroup.Control = this.bDelete;
            this.lciDeleteGroup.Location = new System.Drawing.Point(150, 598);
            this.lciDeleteGroup.Name = "lciDeleteGroup";
            this.lciDeleteGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciDeleteGroup.Size = new System.Drawing.Size(150, 54);
            this.lciDeleteGroup.TextSize = new System.Drawing.Size(0, 0);
            this.lciDeleteGroup.TextVisible = false;
            // 
            // lciClone
            // 
            this.lciClone.Control = this.bClone;
            this.lciClone.Location = new System.Drawing.Point(0, 598);
            this.lciClone.Name = "lciClone";
            this.lciClone.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciClone.Size = new System.Drawing.Size(150, 54);
            this.lciClone.TextSize = new System.Drawing.Size(0, 0);
            this.lciClone.TextVisible = false;
            // 
            // UserGroupsScreen
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.lc);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "UserGroupsScreen";
            this.Size = new System.Drawing.Size(1038, 662);
            this.cmGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lc)).EndInit();
            this.lc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scGroupSettings)).EndInit();
            this.scGroupSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabUsers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pUsers)).EndInit();
            this.tabUsersGroupPermissions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddDomainUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteSelectedUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClone)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cmGroups;
        private System.Windows.Forms.ToolStripMenuItem tsmiClone;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private FenlaVio.Controls.CustomButton bAddUser;
        private FenlaVio.Controls.CustomButton bDeleteSelectedUsers;
        private FenlaVio.Controls.CustomButton bAddDomainUsers;
        private FenlaVio.Controls.CustomButton bDelete;
        private FenlaVio.Controls.CustomButton bClone;
        private DevExpress.XtraEditors.SplitContainerControl scGroupSettings;
        private DevExpress.XtraEditors.PanelControl pTree;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabUsers;
        private DevExpress.XtraEditors.PanelControl pUsers;
        private DevExpress.XtraTab.XtraTabPage tabUsersGroupPermissions;
        private DevExpress.XtraEditors.PanelControl pSettings;
        private System.Windows.Forms.Timer refreshTimer;
        private DevExpress.XtraLayout.LayoutControl lc;
        private DevExpress.XtraLayout.LayoutControlGroup lcg;
        private DevExpress.XtraLayout.LayoutControlItem lciMain;
        private DevExpress.XtraLayout.LayoutControlItem lciAddUser;
        private DevExpress.XtraLayout.LayoutControlItem lciAddDomainUsers;
        private DevExpress.XtraLayout.LayoutControlItem lciDeleteSelectedUsers;
        private DevExpress.XtraLayout.LayoutControlItem lciDeleteGroup;
        private DevExpress.XtraLayout.LayoutControlItem lciClone;
    }
}
