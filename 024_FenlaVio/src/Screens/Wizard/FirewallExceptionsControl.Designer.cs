namespace FenlaVio.Screens.Wizard
{
    partial class FirewallExceptionsControl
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
            components = new System.ComponentModel.Container();
            this.gcFirewallExceptions = new DevExpress.XtraEditors.GroupControl();
            this.lcFirewallExceptions = new DevExpress.XtraLayout.LayoutControl();
            this.pbStreaming = new System.Windows.Forms.PictureBox();
            this.pbHelp = new System.Windows.Forms.PictureBox();
            this.cheEnableFileSharing = new DevExpress.XtraEditors.CheckEdit();
            this.lcFirewallExceptionsHeader = new DevExpress.XtraEditors.LabelControl();
            this.sbNext = new FenlaVio.Controls.CustomButton();
            this.pbProxy = new System.Windows.Forms.PictureBox();
            this.cheProxyPort = new DevExpress.XtraEditors.CheckEdit();
            this.pbCommand = new System.Windows.Forms.PictureBox();
            this.cheCommandPort = new DevExpress.XtraEditors.CheckEdit();
            this.pbManagement = new System.Windows.Forms.PictureBox();
            this.cheManagementPort = new DevExpress.XtraEditors.CheckEdit();
            this.seManagementPort = new DevExpress.XtraEditors.TextEdit();
            this.seCommandPort = new DevExpress.XtraEditors.TextEdit();
            this.seProxyPort = new DevExpress.XtraEditors.TextEdit();
            this.teStreamingPort = new DevExpress.XtraEditors.TextEdit();
            this.cheStreamingPort = new DevExpress.XtraEditors.CheckEdit();
            this.lcExceptionsGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciManagementPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCheckManagement = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciManagementTooltip = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCommandPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCheckCommand = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCommandTooltip = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProxyPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCheckProxy = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProxyTooltip = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNextButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEnableFileSharing = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEnableFileSharingHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciStreamingPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCheckStreaming = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStreamingTooltip = new DevExpress.XtraLayout.LayoutControlItem();
            this.ttController = new DevExpress.Utils.ToolTipController(this.components);
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.gcFirewallExceptions)).BeginInit();
            this.gcFirewallExceptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcFirewallExceptions)).BeginInit();
            this.lcFirewallExceptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStreaming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheEnableFileSharing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProxy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheProxyPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheCommandPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbManagement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheManagementPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seManagementPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seCommandPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seProxyPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStreamingPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheStreamingPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcExceptionsGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciManagementPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCheckManagement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciManagementTooltip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCommandPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCheckCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCommandTooltip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCheckProxy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyTooltip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNextButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnableFileSharing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnableFileSharingHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreamingPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCheckStreaming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreamingTooltip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // gcFirewallExceptions
            // 
            this.gcFirewallExceptions.Appearance.BackColor = System.Drawing.Color.White;
            this.gcFirewallExceptions.Appearance.Options.UseBackColor = true;
            this.gcFirewallExceptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gcFirewallExceptions.Controls.Add(this.lcFirewallExceptions);
            this.gcFirewallExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcFirewallExceptions.Location = new System.Drawing.Point(0, 0);
            this.gcFirewallExceptions.Margin = new System.Windows.Forms.Padding(0);
            this.gcFirewallExceptions.Name = "gcFirewallExceptions";
            this.gcFirewallExceptions.ShowCaption = false;
            this.gcFirewallExceptions.Size = new System.Drawing.Size(711, 452);
            this.gcFirewallExceptions.TabIndex = 2;
            this.gcFirewallExceptions.Text = "Language";
            // 
            // lcFirewallExceptions
            // 
            this.lcFirewallExceptions.Controls.Add(this.pbStreaming);
            this.lcFirewallExceptions.Controls.Add(this.pbHelp);
            this.lcFirewallExceptions.Controls.Add(this.cheEnableFileSharing);
            this.lcFirewallExceptions.Controls.Add(this.lcFirewallExceptionsHeader);
            this.lcFirewallExceptions.Controls.Add(this.sbNext);
            this.lcFirewallExceptions.Controls.Add(this.pbProxy);
            this.lcFirewallExceptions.Controls.Add(this.cheProxyPort);
            this.lcFirewallExceptions.Controls.Add(this.pbCommand);
            this.lcFirewallExceptions.Controls.Add(this.cheCommandPort);
            this.lcFirewallExceptions.Controls.Add(this.pbManagement);
            this.lcFirewallExceptions.Controls.Add(this.cheManagementPort);
            this.lcFirewallExceptions.Controls.Add(this.seManagementPort);
            this.lcFirewallExceptions.Controls.Add(this.seCommandPort);
            this.lcFirewallExceptions.Controls.Add(this.seProxyPort);
            this.lcFirewallExceptions.Controls.Add(this.teStreamingPort);
            this.lcFirewallExceptions.Controls.Add(this.cheStreamingPort);
            this.lcFirewallExceptions.Location = new System.Drawing.Point(62, 29);
            this.lcFirewallExceptions.Name = "lcFirewallExceptions";
            this.lcFirewallExceptions.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(502, 425, 700, 576);
            this.lcFirewallExceptions.Root = this.lcExceptionsGroup;
            this.lcFirewallExceptions.Size = new System.Drawing.Size(631, 380);
            this.lcFirewallExceptions.TabIndex = 43;
            this.lcFirewallExceptions.Text = "layoutControl1";
            // 
            // pbStreaming
            // 
            this.pbStreaming.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbStreaming.Location = new System.Drawing.Point(508, 122);
            this.pbStreaming.Name = "pbStreaming";
            this.pbStreaming.Size = new System.Drawing.Size(103, 23);
            this.pbStreaming.TabIndex = 50;
            this.pbStreaming.TabStop = false;
            // 
            // pbHelp
            // 
            this.pbHelp.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbHelp.Location = new System.Drawing.Point(508, 254);
            this.pbHelp.Name = "pbHelp";
            this.pbHelp.Size = new System.Drawing.Size(103, 23);
            this.pbHelp.TabIndex = 49;
            this.pbHelp.TabStop = false;
            // 
            // cheEnableFileSharing
            // 
            this.cheEnableFileSharing.Location = new System.Drawing.Point(189, 254);
            this.cheEnableFileSharing.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cheEnableFileSharing.Name = "cheEnableFileSharing";
            this.cheEnableFileSharing.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cheEnableFileSharing.Properties.Appearance.Options.UseFont = true;
            this.cheEnableFileSharing.Properties.Caption = "Enable Windows File and Print Sharing";
            this.cheEnableFileSharing.Size = new System.Drawing.Size(299, 23);
            this.cheEnableFileSharing.StyleController = this.lcFirewallExceptions;
            this.cheEnableFileSharing.TabIndex = 48;
            // 
            // lcFirewallExceptionsHeader
            // 
            this.lcFirewallExceptionsHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.75F);
            this.lcFirewallExceptionsHeader.Appearance.Options.UseFont = true;
            this.lcFirewallExceptionsHeader.Location = new System.Drawing.Point(20, 25);
            this.lcFirewallExceptionsHeader.Name = "lcFirewallExceptionsHeader";
            this.lcFirewallExceptionsHeader.Size = new System.Drawing.Size(164, 28);
            this.lcFirewallExceptionsHeader.StyleController = this.lcFirewallExceptions;
            this.lcFirewallExceptionsHeader.TabIndex = 44;
            this.lcFirewallExceptionsHeader.Text = "Firewall exceptions";
            // 
            // sbNext
            // 
            this.sbNext.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.sbNext.Appearance.ForeColor = System.Drawing.Color.White;
            this.sbNext.Appearance.Options.UseFont = true;
            this.sbNext.Appearance.Options.UseForeColor = true;
            this.sbNext.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this.sbNext.AppearanceDisabled.Options.UseForeColor = true;
            this.sbNext.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this.sbNext.AppearanceHovered.Options.UseForeColor = true;
            this.sbNext.AppearancePressed.ForeColor = System.Drawing.Color.White;
            this.sbNext.AppearancePressed.Options.UseForeColor = true;
            this.sbNext.Location = new System.Drawing.Point(481, 326);
            this.sbNext.MaximumSize = new System.Drawing.Size(130, 0);
            this.sbNext.MinimumSize = new System.Drawing.Size(0, 34);
            this.sbNext.Name = "sbNext";
            this.sbNext.Size = new System.Drawing.Size(130, 34);
            this.sbNext.StyleController = this.lcFirewallExceptions;
            this.sbNext.TabIndex = 44;
            this.sbNext.Text = "Next";
            this.sbNext.Click += new System.EventHandler(this.sbNext_Click);
            // 
            // pbProxy
            // 
            this.pbProxy.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbProxy.Location = new System.Drawing.Point(508, 210);
            this.pbProxy.Name = "pbProxy";
            this.pbProxy.Size = new System.Drawing.Size(103, 24);
            this.pbProxy.TabIndex = 44;
            this.pbProxy.TabStop = false;
            // 
            // cheProxyPort
            // 
            this.cheProxyPort.Location = new System.Drawing.Point(189, 210);
            this.cheProxyPort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cheProxyPort.Name = "cheProxyPort";
            this.cheProxyPort.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cheProxyPort.Properties.Appearance.Options.UseFont = true;
            this.cheProxyPort.Properties.Caption = "Add firewall exception to proxy port";
            this.cheProxyPort.Size = new System.Drawing.Size(299, 23);
            this.cheProxyPort.StyleController = this.lcFirewallExceptions;
            this.cheProxyPort.TabIndex = 47;
            // 
            // pbCommand
            // 
            this.pbCommand.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbCommand.Location = new System.Drawing.Point(508, 165);
            this.pbCommand.Name = "pbCommand";
            this.pbCommand.Size = new System.Drawing.Size(103, 25);
            this.pbCommand.TabIndex = 44;
            this.pbCommand.TabStop = false;
            // 
            // cheCommandPort
            // 
            this.cheCommandPort.Location = new System.Drawing.Point(189, 165);
            this.cheCommandPort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cheCommandPort.Name = "cheCommandPort";
            this.cheCommandPort.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cheCommandPort.Properties.Appearance.Options.UseFont = true;
            this.cheCommandPort.Properties.Caption = "Add firewall exception to command port";
            this.cheCommandPort.Size = new System.Drawing.Size(299, 23);
            this.cheCommandPort.StyleController = this.lcFirewallExceptions;
            this.cheCommandPort.TabIndex = 45;
            // 
            // pbManagement
            // 
            this.pbManagement.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbManagement.Location = new System.Drawing.Point(508, 78);
            this.pbManagement.Name = "pbManagement";
            this.pbManagement.Size = new System.Drawing.Size(103, 24);
            this.pbManagement.TabIndex = 44;
            this.pbManagement.TabStop = false;
            // 
            // cheManagementPort
            // 
            this.cheManagementPort.Location = new System.Drawing.Point(189, 78);
            this.cheManagementPort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cheManagementPort.Name = "cheManagementPort";
            this.cheManagementPort.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cheManagementPort.Properties.Appearance.Options.UseFont = true;
            this.cheManagementPort.Properties.Caption = "Add firewall exception to management port";
            this.cheManagementPort.Size = new System.Drawing.Size(299, 23);
            this.cheManagementPort.StyleController = this.lcFirewallExceptions;
            this.cheManagementPort.TabIndex = 44;
            // 
            // seManagementPort
            // 
            this.seManagementPort.EditValue = new decimal(new int[] {
            31200,
            0,
            0,
            0});
            this.seManagementPort.Location = new System.Drawing.Point(106, 78);
            this.seManagementPort.Name = "seManagementPort";
            this.seManagementPort.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.seManagementPort.Properties.Appearance.Options.UseFont = true;
            this.seManagementPort.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.seManagementPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.seManagementPort.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.seManagementPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.seManagementPort.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.seManagementPort.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.seManagementPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.seManagementPort.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.seManagementPort.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.seManagementPort.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seManagementPort.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seManagementPort.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.seManagementPort.Properties.Mask.EditMask = "N00";
            this.seManagementPort.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.seManagementPort.Properties.ReadOnly = true;
            this.seManagementPort.Properties.UseReadOnlyAppearance = false;
            this.seManagementPort.Size = new System.Drawing.Size(63, 24);
            this.seManagementPort.StyleController = this.lcFirewallExceptions;
            this.seManagementPort.TabIndex = 4;
            // 
            // seCommandPort
            // 
            this.seCommandPort.EditValue = new decimal(new int[] {
            8082,
            0,
            0,
            0});
            this.seCommandPort.Location = new System.Drawing.Point(106, 166);
            this.seCommandPort.Name = "seCommandPort";
            this.seCommandPort.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.seCommandPort.Properties.Appearance.Options.UseFont = true;
            this.seCommandPort.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.seCommandPort.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.seCommandPort.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.seCommandPort.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seCommandPort.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.seCommandPort.Properties.Mask.EditMask = "N00";
            this.seCommandPort.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.seCommandPort.Properties.ReadOnly = true;
            this.seCommandPort.Properties.UseReadOnlyAppearance = false;
            this.seCommandPort.Size = new System.Drawing.Size(63, 24);
            this.seCommandPort.StyleController = this.lcFirewallExceptions;
            this.seCommandPort.TabIndex = 4;
            // 
            // seProxyPort
            // 
            this.seProxyPort.EditValue = new decimal(new int[] {
            8080,
            0,
            0,
            0});
            this.seProxyPort.Location = new System.Drawing.Point(106, 210);
            this.seProxyPort.Name = "seProxyPort";
            this.seProxyPort.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.seProxyPort.Properties.Appearance.Options.UseFont = true;
            this.seProxyPort.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.seProxyPort.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.seProxyPort.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.seProxyPort.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seProxyPort.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.seProxyPort.Properties.Mask.EditMask = "N00";
            this.seProxyPort.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.seProxyPort.Properties.ReadOnly = true;
            this.seProxyPort.Properties.UseReadOnlyAppearance = false;
            this.seProxyPort.Size = new System.Drawing.Size(63, 24);
            this.seProxyPort.StyleController = this.lcFirewallExceptions;
            this.seProxyPort.TabIndex = 4;
            // 
            // teStreamingPort
            // 
            this.teStreamingPort.EditValue = "31201";
            this.teStreamingPort.Location = new System.Drawing.Point(106, 122);
            this.teStreamingPort.Name = "teStreamingPort";
            this.teStreamingPort.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teStreamingPort.Properties.Appearance.Options.UseFont = true;
            this.teStreamingPort.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.teStreamingPort.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.teStreamingPort.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.teStreamingPort.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teStreamingPort.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.teStreamingPort.Properties.Mask.EditMask = "N00";
            this.teStreamingPort.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teStreamingPort.Properties.ReadOnly = true;
            this.teStreamingPort.Properties.UseReadOnlyAppearance = false;
            this.teStreamingPort.Size = new System.Drawing.Size(63, 24);
            this.teStreamingPort.StyleController = this.lcFirewallExceptions;
            this.teStreamingPort.TabIndex = 4;
            // 
            // cheStreamingPort
            // 
            this.cheStreamingPort.Location = new System.Drawing.Point(189, 122);
            this.cheStreamingPort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cheStreamingPort.Name = "cheStreamingPort";
            this.cheStreamingPort.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cheStreamingPort.Properties.Appearance.Options.UseFont = true;
            this.cheStreamingPort.Properties.Caption = "Add firewall exception to streaming port";
            this.cheStreamingPort.Size = new System.Drawing.Size(299, 23);
            this.cheStreamingPort.StyleController = this.lcFirewallExceptions;
            this.cheStreamingPort.TabIndex = 47;
            // 
            // lcExceptionsGroup
            // 
            this.lcExceptionsGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcExceptionsGroup.GroupBordersVisible = false;
            this.lcExceptionsGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciManagementPort,
            this.lciCheckManagement,
            this.lciManagementTooltip,
            this.lciCommandPort,
            this.lciCheckCommand,
            this.lciCommandTooltip,
            this.lciProxyPort,
            this.lciCheckProxy,
            this.lciProxyTooltip,
            this.lciNextButton,
            this.lciHeader,
            this.lciEnableFileSharing,
            this.lciEnableFileSharingHelp,
            this.emptySpaceItem3,
            this.emptySpaceItem2,
            this.lciStreamingPort,
            this.lciCheckStreaming,
            this.lciStreamingTooltip});
            this.lcExceptionsGroup.Location = new System.Drawing.Point(0, 0);
            this.lcExceptionsGroup.Name = "Root";
            this.lcExceptionsGroup.Size = new System.Drawing.Size(631, 380);
            this.lcExceptionsGroup.TextVisible = false;
            // 
            // lciManagementPort
            // 
            this.lciManagementPort.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciManagementPort.AppearanceItemCaption.Options.UseFont = true;
            this.lciManagementPort.Control = this.seManagementPort;
            this.lciManagementPort.Location = new System.Drawing.Point(0, 58);
            this.lciManagementPort.Name = "lciManagementPort";
            this.lciManagementPort.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciManagementPort.Size = new System.Drawing.Size(169, 44);
            this.lciManagementPort.Text = "Port Number:";
            this.lciManagementPort.TextSize = new System.Drawing.Size(83, 19);
            // 
            // lciCheckManagement
            // 
            this.lciCheckManagement.Control = this.cheManagementPort;
            this.lciCheckManagement.Location = new System.Drawing.Point(169, 58);
            this.lciCheckManagement.Name = "lciCheckManagement";
            this.lciCheckManagement.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciCheckManagement.Size = new System.Drawing.Size(319, 44);
            this.lciCheckManagement.TextSize = new System.Drawing.Size(0, 0);
            this.lciCheckManagement.TextVisible = false;
            // 
            // lciManagementTooltip
            // 
            this.lciManagementTooltip.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lciManagementTooltip.AppearanceItemCaption.Options.UseFont = true;
            this.lciManagementTooltip.Control = this.pbManagement;
            this.lciManagementTooltip.Location = new System.Drawing.Point(488, 58);
            this.lciManagementTooltip.Name = "lciManagementTooltip";
            this.lciManagementTooltip.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciManagementTooltip.Size = new System.Drawing.Size(123, 44);
            this.lciManagementTooltip.TextSize = new System.Drawing.Size(0, 0);
            this.lciManagementTooltip.TextVisible = false;
            this.lciManagementTooltip.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // lciCommandPort
            // 
            this.lciCommandPort.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciCommandPort.AppearanceItemCaption.Options.UseFont = true;
            this.lciCommandPort.Control = this.seCommandPort;
            this.lciCommandPort.CustomizationFormText = "Port Number";
            this.lciCommandPort.Location = new System.Drawing.Point(0, 146);
            this.lciCommandPort.Name = "lciCommandPort";
            this.lciCommandPort.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciCommandPort.Size = new System.Drawing.Size(169, 44);
            this.lciCommandPort.Text = "Port Number:";
            this.lciCommandPort.TextSize = new System.Drawing.Size(83, 19);
            // 
            // lciCheckCommand
            // 
            this.lciCheckCommand.Control = this.cheCommandPort;
            this.lciCheckCommand.Location = new System.Drawing.Point(169, 145);
            this.lciCheckCommand.Name = "lciCheckCommand";
            this.lciCheckCommand.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciCheckCommand.Size = new System.Drawing.Size(319, 45);
            this.lciCheckCommand.TextSize = new System.Drawing.Size(0, 0);
            this.lciCheckCommand.TextVisible = false;
            // 
            // lciCommandTooltip
            // 
            this.lciCommandTooltip.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lciCommandTooltip.AppearanceItemCaption.Options.UseFont = true;
            this.lciCommandTooltip.Control = this.pbCommand;
            this.lciCommandTooltip.Location = new System.Drawing.Point(488, 145);
            this.lciCommandTooltip.Name = "lciCommandTooltip";
            this.lciCommandTooltip.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciCommandTooltip.Size = new System.Drawing.Size(123, 45);
            this.lciCommandTooltip.TextSize = new System.Drawing.Size(0, 0);
            this.lciCommandTooltip.TextVisible = false;
            this.lciCommandTooltip.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // lciProxyPort
            // 
            this.lciProxyPort.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciProxyPort.AppearanceItemCaption.Options.UseFont = true;
            this.lciProxyPort.Control = this.seProxyPort;
            this.lciProxyPort.CustomizationFormText = "Port Number";
            this.lciProxyPort.Location = new System.Drawing.Point(0, 190);
            this.lciProxyPort.Name = "lciProxyPort";
            this.lciProxyPort.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciProxyPort.Size = new System.Drawing.Size(169, 44);
            this.lciProxyPort.Text = "Port Number:";
            this.lciProxyPort.TextSize = new System.Drawing.Size(83, 19);
            // 
            // lciCheckProxy
            // 
            this.lciCheckProxy.Control = this.cheProxyPort;
            this.lciCheckProxy.Location = new System.Drawing.Point(169, 190);
            this.lciCheckProxy.Name = "lciCheckProxy";
            this.lciCheckProxy.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciCheckProxy.Size = new System.Drawing.Size(319, 44);
            this.lciCheckProxy.TextSize = new System.Drawing.Size(0, 0);
            this.lciCheckProxy.TextVisible = false;
            // 
            // lciProxyTooltip
            // 
            this.lciProxyTooltip.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lciProxyTooltip.AppearanceItemCaption.Options.UseFont = true;
            this.lciProxyTooltip.Control = this.pbProxy;
            this.lciProxyTooltip.Location = new System.Drawing.Point(488, 190);
            this.lciProxyTooltip.Name = "lciProxyTooltip";
            this.lciProxyTooltip.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciProxyTooltip.Size = new System.Drawing.Size(123, 44);
            this.lciProxyTooltip.TextSize = new System.Drawing.Size(0, 0);
            this.lciProxyTooltip.TextVisible = false;
            this.lciProxyTooltip.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // lciNextButton
            // 
            this.lciNextButton.Control = this.sbNext;
            this.lciNextButton.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciNextButton.Location = new System.Drawing.Point(0, 306);
            this.lciNextButton.Name = "lciNextButton";
            this.lciNextButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciNextButton.Size = new System.Drawing.Size(611, 54);
            this.lciNextButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciNextButton.TextVisible = false;
            // 
            // lciHeader
            // 
            this.lciHeader.Control = this.lcFirewallExceptionsHeader;
            this.lciHeader.Location = new System.Drawing.Point(0, 0);
            this.lciHeader.Name = "lciHeader";
            this.lciHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 15);
            this.lciHeader.Size = new System.Drawing.Size(611, 58);
            this.lciHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciHeader.TextVisible = false;
            // 
            // lciEnableFileSharing
            // 
            this.lciEnableFileSharing.Control = this.cheEnableFileSharing;
            this.lciEnableFileSharing.Location = new System.Drawing.Point(169, 234);
            this.lciEnableFileSharing.Name = "lciEnableFileSharing";
            this.lciEnableFileSharing.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciEnableFileSharing.Size = new System.Drawing.Size(319, 43);
            this.lciEnableFileSharing.Text = " ";
            this.lciEnableFileSharing.TextSize = new System.Drawing.Size(0, 0);
            this.lciEnableFileSharing.TextVisible = false;
            // 
            // lciEnableFileSharingHelp
            // 
            this.lciEnableFileSharingHelp.Control = this.pbHelp;
            this.lciEnableFileSharingHelp.Location = new System.Drawing.Point(488, 234);
            this.lciEnableFileSharingHelp.Name = "lciEnableFileSharingHelp";
            this.lciEnableFileSharingHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciEnableFileSharingHelp.Size = new System.Drawing.Size(123, 43);
            this.lciEnableFileSharingHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciEnableFileSharingHelp.TextVisible = false;
            this.lciEnableFileSharingHelp.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 234);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(169, 43);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 277);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(611, 29);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciStreamingPort
            // 
            this.lciStreamingPort.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciStreamingPort.AppearanceItemCaption.Options.UseFont = true;
            this.lciStreamingPort.Control = this.teStreamingPort;
            this.lciStreamingPort.CustomizationFormText = "Port Number";
            this.lciStreamingPort.Location = new System.Drawing.Point(0, 102);
            this.lciStreamingPort.Name = "lciStreamingPort";
            this.lciStreamingPort.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciStreamingPort.Size = new System.Drawing.Size(169, 44);
            this.lciStreamingPort.Text = "Port Number:";
            this.lciStreamingPort.TextSize = new System.Drawing.Size(83, 19);
            // 
            // lciCheckStreaming
            // 
            this.lciCheckStreaming.Control = this.cheStreamingPort;
            this.lciCheckStreaming.CustomizationFormText = "lciCheckProxy";
            this.lciCheckStreaming.Location = new System.Drawing.Point(169, 102);
            this.lciCheckStreaming.Name = "lciCheckStreaming";
            this.lciCheckStreaming.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciCheckStreaming.Size = new System.Drawing.Size(319, 43);
            this.lciCheckStreaming.Text = "lciCheckProxy";
            this.lciCheckStreaming.TextSize = new System.Drawing.Size(0, 0);
            this.lciCheckStreaming.TextVisible = false;
            // 
            // lciStreamingTooltip
            // 
            this.lciStreamingTooltip.Control = this.pbStreaming;
            this.lciStreamingTooltip.Location = new System.Drawing.Point(488, 102);
            this.lciStreamingTooltip.Name = "lciStreamingTooltip";
            this.lciStreamingTooltip.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciStreamingTooltip.Size = new System.Drawing.Size(123, 43);
            this.lciStreamingTooltip.TextSize = new System.Drawing.Size(0, 0);
            this.lciStreamingTooltip.TextVisible = false;
            this.lciStreamingTooltip.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // ttController
            // 
            this.ttController.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ttController.Appearance.Options.UseFont = true;
            this.ttController.AppearanceTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ttController.AppearanceTitle.Options.UseFont = true;
            this.ttController.InitialDelay = 200;
            this.ttController.ShowBeak = true;
            this.ttController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(415, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(100, 228);
            this.pictureBox2.TabIndex = 44;
            this.pictureBox2.TabStop = false;
            // 
            // FirewallExceptionsControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcFirewallExceptions);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FirewallExceptionsControl";
            this.Size = new System.Drawing.Size(711, 452);
            ((System.ComponentModel.ISupportInitialize)(this.gcFirewallExceptions)).EndInit();
            this.gcFirewallExceptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcFirewallExceptions)).EndInit();
            this.lcFirewallExceptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbStreaming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheEnableFileSharing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProxy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheProxyPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheCommandPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbManagement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheManagementPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seManagementPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seCommandPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seProxyPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStreamingPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheStreamingPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcExceptionsGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciManagementPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCheckManagement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciManagementTooltip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCommandPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCheckCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCommandTooltip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCheckProxy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyTooltip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNextButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnableFileSharing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnableFileSharingHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreamingPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCheckStreaming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreamingTooltip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private readonly System.Action _nextStepAction;

        private DevExpress.XtraEditors.GroupControl gcFirewallExceptions;
        private DevExpress.Utils.ToolTipController ttController;
        private DevExpress.XtraLayout.LayoutControl lcFirewallExceptions;
        private DevExpress.XtraLayout.LayoutControlGroup lcExceptionsGroup;
        private DevExpress.XtraEditors.CheckEdit cheManagementPort;
        private DevExpress.XtraLayout.LayoutControlItem lciManagementPort;
        private DevExpress.XtraLayout.LayoutControlItem lciCheckManagement;
        private System.Windows.Forms.PictureBox pbManagement;
        private DevExpress.XtraLayout.LayoutControlItem lciManagementTooltip;
        private System.Windows.Forms.PictureBox pbCommand;
        private DevExpress.XtraLayout.LayoutControlItem lciCommandPort;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pbProxy;
        private DevExpress.XtraEditors.CheckEdit cheProxyPort;
        private DevExpress.XtraEditors.CheckEdit cheCommandPort;
        private DevExpress.XtraLayout.LayoutControlItem lciCheckCommand;
        private DevExpress.XtraLayout.LayoutControlItem lciCommandTooltip;
        private DevExpress.XtraLayout.LayoutControlItem lciProxyPort;
        private DevExpress.XtraLayout.LayoutControlItem lciCheckProxy;
        private DevExpress.XtraLayout.LayoutControlItem lciProxyTooltip;
        private DevExpress.XtraEditors.LabelControl lcFirewallExceptionsHeader;
        private Controls.CustomButton sbNext;
        private DevExpress.XtraLayout.LayoutControlItem lciNextButton;
        private DevExpress.XtraLayout.LayoutControlItem lciHeader;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private System.Windows.Forms.PictureBox pbHelp;
        private DevExpress.XtraEditors.CheckEdit cheEnableFileSharing;
        private DevExpress.XtraLayout.LayoutControlItem lciEnableFileSharing;
        private DevExpress.XtraLayout.LayoutControlItem lciEnableFileSharingHelp;
        private DevExpress.XtraEditors.TextEdit seManagementPort;
        private DevExpress.XtraEditors.TextEdit seCommandPort;
        private DevExpress.XtraEditors.TextEdit seProxyPort;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private System.Windows.Forms.PictureBox pbStreaming;
        private DevExpress.XtraEditors.TextEdit teStreamingPort;
        private DevExpress.XtraEditors.CheckEdit cheStreamingPort;
        private DevExpress.XtraLayout.LayoutControlItem lciStreamingPort;
        private DevExpress.XtraLayout.LayoutControlItem lciCheckStreaming;
        private DevExpress.XtraLayout.LayoutControlItem lciStreamingTooltip;
    }
}
