using System.ComponentModel;
using FenlaVio.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace FenlaVio.Grid
{
	partial class GridMainControl
	{
		private bool _disposed;

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.PanelControl pFilters;
		private DevExpress.XtraEditors.PanelControl pMain;
		private CustomButton bDeploy;
		private CustomButton bScan;
		private CustomButton bAddComputers;
		private FilterControlClasses.View.FilterUserControl fcMenu;
		private DevExpress.XtraEditors.PanelControl pMenu;
		private DevExpress.XtraEditors.PanelControl pGridWithMenu;
		private DevExpress.XtraEditors.LabelControl lGroupActions;
		private System.Windows.Forms.Panel pShadow;
		private System.Windows.Forms.Panel pDistance;
		private DevExpress.XtraLayout.LayoutControl lc;
		private DevExpress.XtraLayout.LayoutControlGroup lcg;
		private DevExpress.XtraLayout.LayoutControlItem lciLabel;
		private DevExpress.XtraLayout.LayoutControlItem lciDeploy;
		private DevExpress.XtraLayout.LayoutControlItem lciScan;
		private DevExpress.XtraLayout.LayoutControlItem lciAddComputers;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridMainControl));
			this.pFilters = new DevExpress.XtraEditors.PanelControl();
			this.fcMenu = new FenlaVio.Grid.FilterControlClasses.View.FilterUserControl();
			this.pMain = new DevExpress.XtraEditors.PanelControl();
			this.pShadow = new System.Windows.Forms.Panel();
			this.lGroupActions = new DevExpress.XtraEditors.LabelControl();
			this.lc = new DevExpress.XtraLayout.LayoutControl();
			this.bAddComputers = new FenlaVio.Controls.CustomButton();
			this.bScan = new FenlaVio.Controls.CustomButton();
			this.bDeploy = new FenlaVio.Controls.CustomButton();
			this.lcg = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lciLabel = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciDeploy = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciScan = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciAddComputers = new DevExpress.XtraLayout.LayoutControlItem();
			this.pMenu = new DevExpress.XtraEditors.PanelControl();
			this.pDistance = new System.Windows.Forms.Panel();
			this.pGridWithMenu = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.pFilters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc)).BeginInit();
			this.lc.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lcg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDeploy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciAddComputers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pMenu)).BeginInit();
			this.pMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pGridWithMenu)).BeginInit();
			this.pGridWithMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// pFilters
			// 
			this.pFilters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pFilters.Location = new System.Drawing.Point(7, 41);
			this.pFilters.Name = "pFilters";
			this.pFilters.Size = new System.Drawing.Size(750, 0);
			this.pFilters.TabIndex = 13;
			// 
			// fcMenu
			// 
			this.fcMenu.Appearance.BackColor = System.Drawing.Color.FromArgb(244, 247, 248);
			this.fcMenu.Appearance.Options.UseBackColor = true;
			this.fcMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.fcMenu.Location = new System.Drawing.Point(0, 0);
			this.fcMenu.Name = "fcMenu";
			this.fcMenu.Padding = new System.Windows.Forms.Padding(22, 0, 22, 0);
			this.fcMenu.Size = new System.Drawing.Size(1063, 142);
			this.fcMenu.TabIndex = 23;
			// 
			// pMain
			// 
			this.pMain.Appearance.BackColor = System.Drawing.Color.White;
			this.pMain.Appearance.Options.UseBackColor = true;
			this.pMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pMain.Location = new System.Drawing.Point(0, 168);
			this.pMain.Name = "pMain";
			this.pMain.Padding = new System.Windows.Forms.Padding(22, 10, 22, 0);
			this.pMain.Size = new System.Drawing.Size(1063, 346);
			this.pMain.TabIndex = 5;
			// 
			// pShadow
			// 
			this.pShadow.BackColor = System.Drawing.Color.FromArgb(244, 247, 248);
			this.pShadow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pShadow.BackgroundImage")));
			this.pShadow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pShadow.Dock = System.Windows.Forms.DockStyle.Top;
			this.pShadow.Location = new System.Drawing.Point(0, 142);
			this.pShadow.Name = "pShadow";
			this.pShadow.Size = new System.Drawing.Size(1063, 2);
			this.pShadow.TabIndex = 0;
			// 
			// lGroupActions
			// 
			this.lGroupActions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lGroupActions.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.lGroupActions.Appearance.Options.UseFont = true;
			this.lGroupActions.Location = new System.Drawing.Point(23, 17);
			this.lGroupActions.Name = "lGroupActions";
			this.lGroupActions.Size = new System.Drawing.Size(199, 19);
			this.lGroupActions.StyleController = this.lc;
			this.lGroupActions.TabIndex = 117;
			this.lGroupActions.Text = "Group action for selected clients:";
			// 
			// lc
			// 
			this.lc.Controls.Add(this.bAddComputers);
			this.lc.Controls.Add(this.bScan);
			this.lc.Controls.Add(this.bDeploy);
			this.lc.Controls.Add(this.lGroupActions);
			this.lc.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lc.Location = new System.Drawing.Point(0, 514);
			this.lc.Name = "lc";
			this.lc.Root = this.lcg;
			this.lc.Size = new System.Drawing.Size(1063, 77);
			this.lc.TabIndex = 121;
			this.lc.Text = "layoutControl1";
			// 
			// bAddComputers
			// 
			this.bAddComputers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bAddComputers.CustomStyle = CustomStyle.Invert;
			this.bAddComputers.Location = new System.Drawing.Point(910, 10);
			this.bAddComputers.MaximumSize = new System.Drawing.Size(130, 0);
			this.bAddComputers.MinimumSize = new System.Drawing.Size(130, 34);
			this.bAddComputers.Name = "bAddComputers";
			this.bAddComputers.Size = new System.Drawing.Size(130, 34);
			this.bAddComputers.StyleController = this.lc;
			this.bAddComputers.TabIndex = 116;
			this.bAddComputers.Text = "Add computers";
			this.bAddComputers.Click += new System.EventHandler(this.AddComputers_Click);
			// 
			// bScan
			// 
			this.bScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bScan.Appearance.BackColor = System.Drawing.Color.White;
			this.bScan.Appearance.BackColor2 = System.Drawing.Color.White;
			this.bScan.Appearance.BorderColor = System.Drawing.Color.White;
			this.bScan.Appearance.Options.UseBackColor = true;
			this.bScan.Appearance.Options.UseBorderColor = true;
			this.bScan.CustomStyle = CustomStyle.Invert;
			this.bScan.Enabled = false;
			this.bScan.Location = new System.Drawing.Point(392, 10);
			this.bScan.MaximumSize = new System.Drawing.Size(130, 0);
			this.bScan.MinimumSize = new System.Drawing.Size(130, 34);
			this.bScan.Name = "bScan";
			this.bScan.Size = new System.Drawing.Size(130, 34);
			this.bScan.StyleController = this.lc;
			this.bScan.TabIndex = 7;
			this.bScan.Text = "Scan";
			// 
			// bDeploy
			// 
			this.bDeploy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bDeploy.CustomStyle = CustomStyle.Invert;
			this.bDeploy.Enabled = false;
			this.bDeploy.Location = new System.Drawing.Point(242, 10);
			this.bDeploy.MaximumSize = new System.Drawing.Size(130, 0);
			this.bDeploy.MinimumSize = new System.Drawing.Size(130, 34);
			this.bDeploy.Name = "bDeploy";
			this.bDeploy.Size = new System.Drawing.Size(130, 34);
			this.bDeploy.StyleController = this.lc;
			this.bDeploy.TabIndex = 6;
			this.bDeploy.Text = "Deploy";
			// 
			// lcg
			// 
			this.lcg.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.lcg.GroupBordersVisible = false;
			this.lcg.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciLabel,
            this.lciDeploy,
            this.lciScan,
            this.lciAddComputers});
			this.lcg.Location = new System.Drawing.Point(0, 0);
			this.lcg.Name = "lcg";
			this.lcg.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 0, 23);
			this.lcg.Size = new System.Drawing.Size(1063, 77);
			this.lcg.TextVisible = false;
			// 
			// lciLabel
			// 
			this.lciLabel.Control = this.lGroupActions;
			this.lciLabel.Location = new System.Drawing.Point(0, 0);
			this.lciLabel.Name = "lciLabel";
			this.lciLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 10, 17, 10);
			this.lciLabel.Size = new System.Drawing.Size(209, 54);
			this.lciLabel.TextSize = new System.Drawing.Size(0, 0);
			this.lciLabel.TextVisible = false;
			// 
			// lciDeploy
			// 
			this.lciDeploy.Control = this.bDeploy;
			this.lciDeploy.Location = new System.Drawing.Point(209, 0);
			this.lciDeploy.Name = "lciDeploy";
			this.lciDeploy.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciDeploy.Size = new System.Drawing.Size(150, 54);
			this.lciDeploy.TextSize = new System.Drawing.Size(0, 0);
			this.lciDeploy.TextVisible = false;
			// 
			// lciScan
			// 
			this.lciScan.Control = this.bScan;
			this.lciScan.Location = new System.Drawing.Point(359, 0);
			this.lciScan.Name = "lciScan";
			this.lciScan.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciScan.Size = new System.Drawing.Size(150, 54);
			this.lciScan.TextSize = new System.Drawing.Size(0, 0);
			this.lciScan.TextVisible = false;
			// 
			// lciAddComputers
			// 
			this.lciAddComputers.Control = this.bAddComputers;
			this.lciAddComputers.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lciAddComputers.Location = new System.Drawing.Point(509, 0);
			this.lciAddComputers.Name = "lciAddComputers";
			this.lciAddComputers.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 0, 10, 10);
			this.lciAddComputers.Size = new System.Drawing.Size(508, 54);
			this.lciAddComputers.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciAddComputers.TextSize = new System.Drawing.Size(0, 0);
			this.lciAddComputers.TextVisible = false;
			// 
			// pMenu
			// 
			this.pMenu.Appearance.BackColor = System.Drawing.Color.FromArgb(244, 247, 248);
			this.pMenu.Appearance.Options.UseBackColor = true;
			this.pMenu.AutoSize = true;
			this.pMenu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pMenu.Controls.Add(this.pDistance);
			this.pMenu.Controls.Add(this.pShadow);
			this.pMenu.Controls.Add(this.fcMenu);
			this.pMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.pMenu.Location = new System.Drawing.Point(0, 0);
			this.pMenu.Name = "pMenu";
			this.pMenu.Size = new System.Drawing.Size(1063, 168);
			this.pMenu.TabIndex = 120;
			// 
			// pDistance
			// 
			this.pDistance.BackColor = System.Drawing.Color.White;
			this.pDistance.Dock = System.Windows.Forms.DockStyle.Top;
			this.pDistance.Location = new System.Drawing.Point(0, 144);
			this.pDistance.Name = "pDistance";
			this.pDistance.Size = new System.Drawing.Size(1063, 24);
			this.pDistance.TabIndex = 24;
			// 
			// pGridWithMenu
			// 
			this.pGridWithMenu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pGridWithMenu.Controls.Add(this.pMain);
			this.pGridWithMenu.Controls.Add(this.lc);
			this.pGridWithMenu.Controls.Add(this.pMenu);
			this.pGridWithMenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pGridWithMenu.Location = new System.Drawing.Point(0, 0);
			this.pGridWithMenu.Name = "pGridWithMenu";
			this.pGridWithMenu.Size = new System.Drawing.Size(1063, 591);
			this.pGridWithMenu.TabIndex = 121;
			// 
			// GridMainControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.White;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pGridWithMenu);
			this.Controls.Add(this.pFilters);
			this.Name = "GridMainControl";
			this.Size = new System.Drawing.Size(1063, 591);
			this.Load += new System.EventHandler(this.GridMainControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.pFilters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc)).EndInit();
			this.lc.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lcg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDeploy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciScan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciAddComputers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pMenu)).EndInit();
			this.pMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pGridWithMenu)).EndInit();
			this.pGridWithMenu.ResumeLayout(false);
			this.pGridWithMenu.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
