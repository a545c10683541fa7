using System;
using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Screens.Common;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using FenlaVio.Properties;
using FenlaVio.Controls;
using BranoMex.Common.WinAPI;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using BranoMex.Common;

namespace FenlaVio
{
    partial class MainForm
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenlaVio.MainForm));
            this.panelActions = new DevExpress.XtraEditors.PanelControl();
            this.btnHeart = new System.Windows.Forms.Panel();
            this.btnMinimize = new System.Windows.Forms.Panel();
            this.btnMaximize = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Panel();
            this.pLoadingCircle = new System.Windows.Forms.Panel();
            this.loadingCircle = new FenlaVio.Controls.LoadingCircle();
            this.btnHelp = new System.Windows.Forms.Panel();
            this.panelForm = new DevExpress.XtraEditors.PanelControl();
            this.pnlMain = new DevExpress.XtraEditors.PanelControl();
            this.panelAdjustmentAll = new System.Windows.Forms.Panel();
            this.panelBlueTop = new System.Windows.Forms.Panel();
            this.xtcMain = new DevExpress.XtraTab.XtraTabControl();
            this.xtpClients = new DevExpress.XtraTab.XtraTabPage();
            this.xtpPolicies = new DevExpress.XtraTab.XtraTabPage();
            this.xtpReports = new DevExpress.XtraTab.XtraTabPage();
            this.xtpSettings = new DevExpress.XtraTab.XtraTabPage();
            this.panelBlueBottom = new System.Windows.Forms.Panel();
            this.toolTipController = new System.Windows.Forms.ToolTip(this.components);
            this.panelLogo = new System.Windows.Forms.Panel();
            this.panelHardCodedTabStyle = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelActions)).BeginInit();
            this.panelActions.SuspendLayout();
            this.pLoadingCircle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelForm)).BeginInit();
            this.panelForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.panelAdjustmentAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtcMain)).BeginInit();
            this.xtcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelHardCodedTabStyle)).BeginInit();
            this.SuspendLayout();
            // 
            // panelActions
            // 
            this.panelActions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelActions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelActions.Controls.Add(this.btnHeart);
            this.panelActions.Controls.Add(this.btnMinimize);
            this.panelActions.Controls.Add(this.btnMaximize);
            this.panelActions.Controls.Add(this.btnClose);
            this.panelActions.Controls.Add(this.pLoadingCircle);
            this.panelActions.Controls.Add(this.btnHelp);
            this.panelActions.Location = new System.Drawing.Point(795, 0);
            this.panelActions.Name = "panelActions";
            this.panelActions.Size = new System.Drawing.Size(404, 56);
            this.panelActions.TabIndex = 14;
            this.panelActions.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
            this.panelActions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            this.panelActions.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.panelActions.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Control_MouseUp);
            // 
            // btnHeart
            // 
            this.btnHeart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHeart.BackColor = System.Drawing.Color.Transparent;
            this.btnHeart.BackgroundImage = global::FenlaVio.Properties.Resources.icon_heart;
            this.btnHeart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnHeart.Location = new System.Drawing.Point(337, 29);
            this.btnHeart.Name = "btnHeart";
            this.btnHeart.Size = new System.Drawing.Size(45, 27);
            this.btnHeart.TabIndex = 10;
            this.btnHeart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
            this.btnHeart.MouseLeave += new System.EventHandler(this.HeartButton_MouseLeave);
            this.btnHeart.MouseHover += new System.EventHandler(this.HeartButton_MouseHover);
            // 
            // btnMinimize
            // 
            this.btnMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMinimize.BackgroundImage = global::FenlaVio.Properties.Resources.icon_min;
            this.btnMinimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMinimize.Location = new System.Drawing.Point(267, 0);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size(45, 29);
            this.btnMinimize.TabIndex = 10;
            this.btnMinimize.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
            this.btnMinimize.MouseLeave += new System.EventHandler(this.PanelButton_MouseLeave);
            this.btnMinimize.MouseHover += new System.EventHandler(this.PanelButton_MouseHover);
            // 
            // btnMaximize
            // 
            this.btnMaximize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMaximize.BackgroundImage = global::FenlaVio.Properties.Resources.icon_max;
            this.btnMaximize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMaximize.Location = new System.Drawing.Point(313, 0);
            this.btnMaximize.Name = "btnMaximize";
            this.btnMaximize.Size = new System.Drawing.Size(45, 29);
            this.btnMaximize.TabIndex = 11;
            this.btnMaximize.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
            this.btnMaximize.MouseLeave += new System.EventHandler(this.Maximize_MouseLeave);
            this.btnMaximize.MouseHover += new System.EventHandler(this.Maximize_MouseHover);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::FenlaVio.Properties.Resources.icon_close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.Location = new System.Drawing.Point(359, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(45, 29);
            this.btnClose.TabIndex = 12;
            this.btnClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
            this.btnClose.MouseLeave += new System.EventHandler(this.PanelButton_MouseLeave);
            this.btnClose.MouseHover += new System.EventHandler(this.ClosePanel_MouseHover);
            // 
            // pLoadingCircle
            // 
            this.pLoadingCircle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pLoadingCircle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pLoadingCircle.Controls.Add(this.loadingCircle);
            this.pLoadingCircle.Location = new System.Drawing.Point(206, 0);
            this.pLoadingCircle.Name = "pLoadingCircle";
            this.pLoadingCircle.Padding = new System.Windows.Forms.Padding(2);
            this.pLoadingCircle.Size = new System.Drawing.Size(45, 29);
            this.pLoadingCircle.TabIndex = 10;
            // 
            // loadingCircle
            // 
            this.loadingCircle.Active = false;
            this.loadingCircle.ActiveOnce = false;
            this.loadingCircle.BackgroundImage = global::FenlaVio.Properties.Resources.Refresh16x16;
            this.loadingCircle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.loadingCircle.CausesValidation = false;
            this.loadingCircle.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(198)))));
            this.loadingCircle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.loadingCircle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadingCircle.InnerCircleRadius = 10;
            this.loadingCircle.Location = new System.Drawing.Point(2, 2);
            this.loadingCircle.Name = "loadingCircle";
            this.loadingCircle.NumberSpoke = 360;
            this.loadingCircle.OuterCircleRadius = 11;
            this.loadingCircle.RotationSpeed = 360000;
            this.loadingCircle.Size = new System.Drawing.Size(41, 25);
            this.loadingCircle.SpokeThickness = 1;
            this.loadingCircle.TabIndex = 13;
            this.loadingCircle.Text = "loadingCircle";
            this.loadingCircle.Visible = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp.BackgroundImage = global::FenlaVio.Properties.Resources.icon_help;
            this.btnHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnHelp.Location = new System.Drawing.Point(291, 29);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(45, 27);
            this.btnHelp.TabIndex = 9;
            this.btnHelp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
            this.btnHelp.MouseLeave += new System.EventHandler(this.HelpButton_MouseLeave);
            this.btnHelp.MouseHover += new System.EventHandler(this.HelpButton_MouseHover);
            // 
            // panelForm
            // 
            this.panelForm.Appearance.BackColor = System.Drawing.Color.White;
            this.panelForm.Appearance.Options.UseBackColor = true;
            this.panelForm.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelForm.Controls.Add(this.pnlMain);
            this.panelForm.Controls.Add(this.panelAdjustmentAll);
            this.panelForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForm.Location = new System.Drawing.Point(0, 0);
            this.panelForm.Margin = new System.Windows.Forms.Padding(0);
            this.panelForm.Name = "panelForm";
            this.panelForm.Size = new System.Drawing.Size(1199, 776);
            this.panelForm.TabIndex = 2;
            // 
            // pnlMain
            // 
            this.pnlMain.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Appearance.Options.UseBackColor = true;
            this.pnlMain.Appearance.Options.UseBorderColor = true;
            this.pnlMain.Appearance.Options.UseForeColor = true;
            this.pnlMain.Appearance.Options.UseImage = true;
            this.pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 62);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1199, 714);
            this.pnlMain.TabIndex = 1;
            // 
            // panelAdjustmentAll
            // 
            this.panelAdjustmentAll.Controls.Add(this.panelBlueTop);
            this.panelAdjustmentAll.Controls.Add(this.panelActions);
            this.panelAdjustmentAll.Controls.Add(this.xtcMain);
            this.panelAdjustmentAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAdjustmentAll.Location = new System.Drawing.Point(0, 0);
            this.panelAdjustmentAll.Margin = new System.Windows.Forms.Padding(0);
            this.panelAdjustmentAll.Name = "panelAdjustmentAll";
            this.panelAdjustmentAll.Size = new System.Drawing.Size(1199, 62);
            this.panelAdjustmentAll.TabIndex = 0;
            this.panelAdjustmentAll.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
            this.panelAdjustmentAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            this.panelAdjustmentAll.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.panelAdjustmentAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Control_MouseUp);
            // 
            // panelBlueTop
            // 
            this.panelBlueTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBlueTop.Location = new System.Drawing.Point(0, 56);
            this.panelBlueTop.Name = "panelBlueTop";
            this.panelBlueTop.Size = new System.Drawing.Size(1199, 6);
            this.panelBlueTop.TabIndex = 124;
            // 
            // xtcMain
            // 
            this.xtcMain.AppearancePage.Header.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.xtcMain.AppearancePage.Header.Options.UseFont = true;
            this.xtcMain.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold);
            this.xtcMain.AppearancePage.HeaderActive.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.xtcMain.AppearancePage.HeaderActive.Options.UseFont = true;
            this.xtcMain.AppearancePage.HeaderActive.Options.UseForeColor = true;
            this.xtcMain.AppearancePage.HeaderHotTracked.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.xtcMain.AppearancePage.HeaderHotTracked.Options.UseForeColor = true;
            this.xtcMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.xtcMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtcMain.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtcMain.Location = new System.Drawing.Point(312, 0);
            this.xtcMain.Margin = new System.Windows.Forms.Padding(0);
            this.xtcMain.Name = "xtcMain";
            this.xtcMain.SelectedTabPage = this.xtpClients;
            this.xtcMain.Size = new System.Drawing.Size(887, 57);
            this.xtcMain.TabIndex = 0;
            this.xtcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpClients,
            this.xtpPolicies,
            this.xtpReports,
            this.xtpSettings});
            this.xtcMain.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.XtraTabControl_SelectedPageChanged);
            this.xtcMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            this.xtcMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.xtcMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Control_MouseUp);
            // 
            // xtpClients
            // 
            this.xtpClients.Margin = new System.Windows.Forms.Padding(0);
            this.xtpClients.Name = "xtpClients";
            this.xtpClients.Size = new System.Drawing.Size(881, 19);
            this.xtpClients.Tag = "0";
            this.xtpClients.Text = "Clients";
            // 
            // xtpPolicies
            // 
            this.xtpPolicies.Margin = new System.Windows.Forms.Padding(0);
            this.xtpPolicies.Name = "xtpPolicies";
            this.xtpPolicies.Size = new System.Drawing.Size(881, 19);
            this.xtpPolicies.Tag = "1";
            // 
            // xtpReports
            // 
            this.xtpReports.Margin = new System.Windows.Forms.Padding(0);
            this.xtpReports.Name = "xtpReports";
            this.xtpReports.Size = new System.Drawing.Size(881, 19);
            this.xtpReports.Tag = "2";
            // 
            // xtpSettings
            // 
            this.xtpSettings.Margin = new System.Windows.Forms.Padding(0);
            this.xtpSettings.Name = "xtpSettings";
            this.xtpSettings.Size = new System.Drawing.Size(881, 19);
            this.xtpSettings.Tag = "3";
            // 
            // panelBlueBottom
            // 
            this.panelBlueBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBlueBottom.Location = new System.Drawing.Point(0, 770);
            this.panelBlueBottom.Name = "panelBlueBottom";
            this.panelBlueBottom.Size = new System.Drawing.Size(1199, 6);
            this.panelBlueBottom.TabIndex = 123;
            // 
            // panelLogo
            // 
            this.panelLogo.BackColor = System.Drawing.Color.White;
            this.panelLogo.BackgroundImage = global::FenlaVio.Properties.Resources.lordemex_logo;
            this.panelLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelLogo.Location = new System.Drawing.Point(3, 1);
            this.panelLogo.Name = "panelLogo";
            this.panelLogo.Size = new System.Drawing.Size(306, 55);
            this.panelLogo.TabIndex = 0;
            this.panelLogo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
            // 
            // panelHardCodedTabStyle
            // 
            this.panelHardCodedTabStyle.Appearance.BackColor = System.Drawing.Color.White;
            this.panelHardCodedTabStyle.Appearance.Options.UseBackColor = true;
            this.panelHardCodedTabStyle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelHardCodedTabStyle.Location = new System.Drawing.Point(364, 56);
            this.panelHardCodedTabStyle.Name = "panelHardCodedTabStyle";
            this.panelHardCodedTabStyle.Size = new System.Drawing.Size(93, 7);
            this.panelHardCodedTabStyle.TabIndex = 5;
            // 
            // MainForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(164)))), ((int)(((byte)(155)))));
            this.Appearance.BorderColor = System.Drawing.SystemColors.Desktop;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1199, 776);
            this.ControlBox = false;
            this.Controls.Add(this.panelHardCodedTabStyle);
            this.Controls.Add(this.panelBlueBottom);
            this.Controls.Add(this.panelLogo);
            this.Controls.Add(this.panelForm);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "TorteTec";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(853, 589);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Control_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.panelActions)).EndInit();
            this.panelActions.ResumeLayout(false);
            this.pLoadingCircle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelForm)).EndInit();
            this.panelForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.panelAdjustmentAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtcMain)).EndInit();
            this.xtcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelHardCodedTabStyle)).EndInit();
            this.ResumeLayout(false);

        }
     #endregion

        private PanelControl panelForm;
        private ToolTip toolTipController;
        private PanelControl panelActions;
        private Panel btnHelp;
        private Panel btnMinimize;
        private Panel btnClose;
        private Panel btnMaximize;
        private LoadingCircle loadingCircle;
        private Panel pLoadingCircle;
        private Panel btnHeart;
        private PanelControl pnlMain;
        private Panel panelAdjustmentAll;
        private XtraTabControl xtcMain;
        private XtraTabPage xtpClients;
        private XtraTabPage xtpPolicies;
        private XtraTabPage xtpReports;
        private XtraTabPage xtpSettings;
        private Panel panelBlueBottom;
        private Panel panelLogo;
        private PanelControl panelHardCodedTabStyle;
        private Panel panelBlueTop;
        }
}
