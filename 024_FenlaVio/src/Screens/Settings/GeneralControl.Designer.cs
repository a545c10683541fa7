using System.ComponentModel;
using System.Resources;
using FenlaVio.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace FenlaVio.Screens.Settings
{
    partial class GeneralControl
    {
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.xtraScrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lcUpdateSettings = new LayoutControl();
            this.lblUpdateMessage = new LabelControl();
            this.pbOnScanCompletion = new PictureEdit();
            this.ttController = new DevExpress.Utils.ToolTipController();
            this.pbPerformance = new PictureEdit();
            this.lueOnScanCompletion = new LookUpEdit();
            this.luePerformance = new LookUpEdit();
            this.cePUPs = new CheckEdit();
            this.lblScannerSettings = new LabelControl();
            this.lcUpdateProxyDescription = new LabelControl();
            this.peProxyAddressHelp = new PictureEdit();
            this.lcProxySettings = new LabelControl();
            this.teProxyPassword = new TextEdit();
            this.teProxyUserName = new TextEdit();
            this.cheUseProxy = new CheckEdit();
            this.teProxyAddress = new TextEdit();
            this.lblServerNameStatus = new LabelControl();
            this.cheEnableDebugLog = new CheckEdit();
            this.lLogOptions = new LabelControl();
            this.pbPasswordTimeout = new PictureEdit();
            this.pbOnlineUpdateHelp = new PictureEdit();
            this.lblMB = new LabelControl();
            this.lcDatabaseHeader = new LabelControl();
            this.lblKeepBackupDay = new LabelControl();
            this.spinEditLogSize = new SpinEdit();
            this.lblDays = new LabelControl();
            this.chbStartUpdateProxyAutomatically = new CheckEdit();
            this.spinEditKeepBackups = new SpinEdit();
            this.tePortUpdateProxy = new TextEdit();
            this.lcUpdateProxyServerHeader = new LabelControl();
            this.spinEditDays = new SpinEdit();
            this.bChangeUpdateProxyStatus = new CustomButton();
            this.teBindAddressUpdateProxy = new TextEdit();
            this.sbSendTestEmail = new CustomButton();
            this.tePassword = new TextEdit();
            this.teUserName = new TextEdit();
            this.cbTlsModes = new ComboBoxEdit();
            this.chkAuthentication = new CheckEdit();
            this.tePort = new TextEdit();
            this.teServer = new TextEdit();
            this.teRecipientMail = new TextEdit();
            this.teSenderEmail = new TextEdit();
            this.teSenderName = new TextEdit();
            this.lcEmailNotificationHeader = new LabelControl();
            this.bChangeConsolePassword = new CustomButton();
            this.lPasswordHeader = new LabelControl();
            this.lAppearenceHeader = new LabelControl();
            this.cbLanguages = new ComboBoxEdit();
            this.cbUpdateFrequency = new ComboBoxEdit();
            this.bUpdateNow = new CustomButton();
            this.lcUpdateSettingsHeader = new LabelControl();
            this.cbPasswordExpired = new DevExpress.XtraEditors.LookUpEdit();
            this.cbFeedType = new DevExpress.XtraEditors.LookUpEdit();
            this.lcgOptions = new LayoutControlGroup();
            this.lciUpdateSettingsHeader = new LayoutControlItem();
            this.lciUpdateFrequency = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUserInterface = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciApperanceHeader = new LayoutControlItem();
            this.lciPasswordHeader = new LayoutControlItem();
            this.lciChangePasswordButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEmailSettingsHeader = new LayoutControlItem();
            this.lciSenderName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSenderEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRecipientMail = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciServer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSmtpAuth = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTlsModes = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUserName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSendTestMail = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUpdateProxyHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProxyPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDbHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBackupPeriod = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciKeepBackup = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLogSize = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBacupPeriodLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPurgeBackupsLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLogSizeLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPasswordTimeoutPopup = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUpdateOptions = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDebugLog = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciUpdatePopup = new LayoutControlItem();
            this.lciLabelServerName = new LayoutControlItem();
            this.lciStartButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBindAddress = new LayoutControlItem();
            this.lciPasswordTimeout = new LayoutControlItem();
            this.lciFeed = new LayoutControlItem();
            this.emptySpaceItem5 = new EmptySpaceItem();
            this.lciStartUpdateProxy = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.lciUseProxy = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProxyAddress = new LayoutControlItem();
            this.lciProxyUser = new LayoutControlItem();
            this.lciProxyPassword = new LayoutControlItem();
            this.lciProxyAddressHelp = new LayoutControlItem();
            this.lciUpdateProxyDescription = new LayoutControlItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.lciPUPs = new LayoutControlItem();
            this.lciPerformance = new LayoutControlItem();
            this.lciOnScanCompletion = new LayoutControlItem();
            this.lciPerformanceInfo = new LayoutControlItem();
            this.lciOnScanCompletionInfo = new LayoutControlItem();
            this.lciUpdateMessage = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUpdateButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem10 = new EmptySpaceItem();
            this.xtraScrollableControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcUpdateSettings)).BeginInit();
            this.lcUpdateSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOnScanCompletion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPerformance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueOnScanCompletion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePerformance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePUPs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peProxyAddressHelp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teProxyPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teProxyUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheUseProxy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teProxyAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheEnableDebugLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPasswordTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOnlineUpdateHelp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLogSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbStartUpdateProxyAutomatically.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditKeepBackups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePortUpdateProxy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBindAddressUpdateProxy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTlsModes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAuthentication.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRecipientMail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSenderEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSenderName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLanguages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUpdateFrequency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPasswordExpired.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFeedType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateSettingsHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserInterface)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciApperanceHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPasswordHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChangePasswordButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmailSettingsHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSenderName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSenderEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRecipientMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSmtpAuth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTlsModes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSendTestMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateProxyHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDbHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBackupPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeepBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLogSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBacupPeriodLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPurgeBackupsLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLogSizeLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPasswordTimeoutPopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDebugLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdatePopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLabelServerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStartButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBindAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPasswordTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStartUpdateProxy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUseProxy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyAddressHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateProxyDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPUPs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPerformance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOnScanCompletion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPerformanceInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOnScanCompletionInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraScrollableControl
            // 
            this.xtraScrollableControl.Controls.Add(this.lcUpdateSettings);
            this.xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl.Name = "xtraScrollableControl";
            this.xtraScrollableControl.Size = new System.Drawing.Size(728, 2217);
            this.xtraScrollableControl.TabIndex = 46;
            // 
            // lcUpdateSettings
            // 
            this.lcUpdateSettings.AllowCustomization = false;
            this.lcUpdateSettings.AutoSize = true;
            this.lcUpdateSettings.Controls.Add(this.lblUpdateMessage);
            this.lcUpdateSettings.Controls.Add(this.pbOnScanCompletion);
            this.lcUpdateSettings.Controls.Add(this.pbPerformance);
            this.lcUpdateSettings.Controls.Add(this.lueOnScanCompletion);
            this.lcUpdateSettings.Controls.Add(this.luePerformance);
            this.lcUpdateSettings.Controls.Add(this.cePUPs);
            this.lcUpdateSettings.Controls.Add(this.lblScannerSettings);
            this.lcUpdateSettings.Controls.Add(this.lcUpdateProxyDescription);
            this.lcUpdateSettings.Controls.Add(this.peProxyAddressHelp);
            this.lcUpdateSettings.Controls.Add(this.lcProxySettings);
            this.lcUpdateSettings.Controls.Add(this.teProxyPassword);
            this.lcUpdateSettings.Controls.Add(this.teProxyUserName);
            this.lcUpdateSettings.Controls.Add(this.cheUseProxy);
            this.lcUpdateSettings.Controls.Add(this.teProxyAddress);
            this.lcUpdateSettings.Controls.Add(this.lblServerNameStatus);
            this.lcUpdateSettings.Controls.Add(this.cheEnableDebugLog);
            this.lcUpdateSettings.Controls.Add(this.lLogOptions);
            this.lcUpdateSettings.Controls.Add(this.pbPasswordTimeout);
            this.lcUpdateSettings.Controls.Add(this.pbOnlineUpdateHelp);
            this.lcUpdateSettings.Controls.Add(this.lblMB);
            this.lcUpdateSettings.Controls.Add(this.lcDatabaseHeader);
            this.lcUpdateSettings.Controls.Add(this.lblKeepBackupDay);
            this.lcUpdateSettings.Controls.Add(this.spinEditLogSize);
            this.lcUpdateSettings.Controls.Add(this.lblDays);
            this.lcUpdateSettings.Controls.Add(this.chbStartUpdateProxyAutomatically);
            this.lcUpdateSettings.Controls.Add(this.spinEditKeepBackups);
            this.lcUpdateSettings.Controls.Add(this.tePortUpdateProxy);
            this.lcUpdateSettings.Controls.Add(this.lcUpdateProxyServerHeader);
            this.lcUpdateSettings.Controls.Add(this.spinEditDays);
            this.lcUpdateSettings.Controls.Add(this.bChangeUpdateProxyStatus);
            this.lcUpdateSettings.Controls.Add(this.teBindAddressUpdateProxy);
            this.lcUpdateSettings.Controls.Add(this.sbSendTestEmail);
            this.lcUpdateSettings.Controls.Add(this.tePassword);
            this.lcUpdateSettings.Controls.Add(this.teUserName);
            this.lcUpdateSettings.Controls.Add(this.cbTlsModes);
            this.lcUpdateSettings.Controls.Add(this.chkAuthentication);
            this.lcUpdateSettings.Controls.Add(this.tePort);
            this.lcUpdateSettings.Controls.Add(this.teServer);
            this.lcUpdateSettings.Controls.Add(this.teRecipientMail);
            this.lcUpdateSettings.Controls.Add(this.teSenderEmail);
            this.lcUpdateSettings.Controls.Add(this.teSenderName);
            this.lcUpdateSettings.Controls.Add(this.lcEmailNotificationHeader);
            this.lcUpdateSettings.Controls.Add(this.bChangeConsolePassword);
            this.lcUpdateSettings.Controls.Add(this.lPasswordHeader);
            this.lcUpdateSettings.Controls.Add(this.lAppearenceHeader);
            this.lcUpdateSettings.Controls.Add(this.cbLanguages);
            this.lcUpdateSettings.Controls.Add(this.cbUpdateFrequency);
            this.lcUpdateSettings.Controls.Add(this.bUpdateNow);
            this.lcUpdateSettings.Controls.Add(this.lcUpdateSettingsHeader);
            this.lcUpdateSettings.Controls.Add(this.cbPasswordExpired);
            this.lcUpdateSettings.Controls.Add(this.cbFeedType);
            this.lcUpdateSettings.Location = new System.Drawing.Point(0, 0);
            this.lcUpdateSettings.MinimumSize = new System.Drawing.Size(650, 0);
            this.lcUpdateSettings.Name = "lcUpdateSettings";
            this.lcUpdateSettings.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(853, 343, 547, 576);
            this.lcUpdateSettings.Root = this.lcgOptions;
            this.lcUpdateSettings.Size = new System.Drawing.Size(650, 2225);
            this.lcUpdateSettings.TabIndex = 47;
            // 
            // lblUpdateMessage
            // 
            this.lblUpdateMessage.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lblUpdateMessage.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblUpdateMessage.Appearance.Options.UseFont = true;
            this.lblUpdateMessage.Appearance.Options.UseForeColor = true;
            this.lblUpdateMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblUpdateMessage.Location = new System.Drawing.Point(437, 139);
            this.lblUpdateMessage.Name = "lblUpdateMessage";
            this.lblUpdateMessage.Size = new System.Drawing.Size(180, 19);
            this.lblUpdateMessage.StyleController = this.lcUpdateSettings;
            this.lblUpdateMessage.TabIndex = 129;
            this.lblUpdateMessage.Text = "Update error";
            // 
            // pbOnScanCompletion
            // 
            this.pbOnScanCompletion.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbOnScanCompletion.EditValue = global::FenlaVio.Properties.Resources.popup_help;
            this.pbOnScanCompletion.Location = new System.Drawing.Point(588, 1807);
            this.pbOnScanCompletion.MaximumSize = new System.Drawing.Size(0, 30);
            this.pbOnScanCompletion.Name = "pbOnScanCompletion";
            this.pbOnScanCompletion.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pbOnScanCompletion.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pbOnScanCompletion.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pbOnScanCompletion.Properties.ZoomAccelerationFactor = 1D;
            this.pbOnScanCompletion.Size = new System.Drawing.Size(29, 30);
            this.pbOnScanCompletion.StyleController = this.lcUpdateSettings;
            this.pbOnScanCompletion.TabIndex = 128;
            this.pbOnScanCompletion.ToolTipController = this.ttController;
            // 
            // ttController
            // 
            this.ttController.Appearance.BackColor = System.Drawing.Color.White;
            this.ttController.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ttController.Appearance.Options.UseBackColor = true;
            this.ttController.Appearance.Options.UseFont = true;
            this.ttController.ShowBeak = true;
            this.ttController.ShowShadow = false;
            this.ttController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // pbPerformance
            // 
            this.pbPerformance.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbPerformance.EditValue = global::FenlaVio.Properties.Resources.popup_help;
            this.pbPerformance.Location = new System.Drawing.Point(588, 1753);
            this.pbPerformance.MaximumSize = new System.Drawing.Size(0, 30);
            this.pbPerformance.Name = "pbPerformance";
            this.pbPerformance.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pbPerformance.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pbPerformance.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pbPerformance.Properties.ZoomAccelerationFactor = 1D;
            this.pbPerformance.Size = new System.Drawing.Size(29, 30);
            this.pbPerformance.StyleController = this.lcUpdateSettings;
            this.pbPerformance.TabIndex = 127;
            this.pbPerformance.ToolTipController = this.ttController;
            // 
            // lueOnScanCompletion
            // 
            this.lueOnScanCompletion.Location = new System.Drawing.Point(208, 1807);
            this.lueOnScanCompletion.MinimumSize = new System.Drawing.Size(300, 34);
            this.lueOnScanCompletion.Name = "lueOnScanCompletion";
            this.lueOnScanCompletion.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueOnScanCompletion.Properties.Appearance.Options.UseFont = true;
            this.lueOnScanCompletion.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueOnScanCompletion.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lueOnScanCompletion.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueOnScanCompletion.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lueOnScanCompletion.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueOnScanCompletion.Properties.AppearanceFocused.Options.UseFont = true;
            editorButtonImageOptions1.Image = global::FenlaVio.Properties.Resources.comboboxButton;
            this.lueOnScanCompletion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions1, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
            this.lueOnScanCompletion.Properties.DisplayMember = "Value";
            this.lueOnScanCompletion.Properties.NullText = "";
            this.lueOnScanCompletion.Properties.PopupFormMinSize = new System.Drawing.Size(350, 0);
            this.lueOnScanCompletion.Properties.PopupSizeable = false;
            this.lueOnScanCompletion.Properties.ShowFooter = false;
            this.lueOnScanCompletion.Properties.ShowHeader = false;
            this.lueOnScanCompletion.Properties.ValueMember = "Key";
            this.lueOnScanCompletion.Size = new System.Drawing.Size(369, 34);
            this.lueOnScanCompletion.StyleController = this.lcUpdateSettings;
            this.lueOnScanCompletion.TabIndex = 126;
            // 
            // luePerformance
            // 
            this.luePerformance.Location = new System.Drawing.Point(208, 1753);
            this.luePerformance.MinimumSize = new System.Drawing.Size(300, 34);
            this.luePerformance.Name = "luePerformance";
            this.luePerformance.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.luePerformance.Properties.Appearance.Options.UseFont = true;
            this.luePerformance.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.luePerformance.Properties.AppearanceDisabled.Options.UseFont = true;
            this.luePerformance.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.luePerformance.Properties.AppearanceDropDown.Options.UseFont = true;
            this.luePerformance.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.luePerformance.Properties.AppearanceFocused.Options.UseFont = true;
            editorButtonImageOptions2.Image = global::FenlaVio.Properties.Resources.comboboxButton;
            this.luePerformance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions2, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
            this.luePerformance.Properties.DisplayMember = "Value";
            this.luePerformance.Properties.NullText = "";
            this.luePerformance.Properties.PopupSizeable = false;
            this.luePerformance.Properties.ShowFooter = false;
            this.luePerformance.Properties.ShowHeader = false;
            this.luePerformance.Properties.ValueMember = "Key";
            this.luePerformance.Size = new System.Drawing.Size(369, 34);
            this.luePerformance.StyleController = this.lcUpdateSettings;
            this.luePerformance.TabIndex = 125;
            // 
            // cePUPs
            // 
            this.cePUPs.AutoSizeInLayoutControl = true;
            this.cePUPs.Location = new System.Drawing.Point(33, 1710);
            this.cePUPs.Name = "cePUPs";
            this.cePUPs.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cePUPs.Properties.Appearance.Options.UseFont = true;
            this.cePUPs.Properties.Caption = "Detect Potentionally Unwanted Programs (PUP)";
            this.cePUPs.Size = new System.Drawing.Size(314, 23);
            this.cePUPs.StyleController = this.lcUpdateSettings;
            this.cePUPs.TabIndex = 124;
            // 
            // lblScannerSettings
            // 
            this.lblScannerSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lblScannerSettings.Appearance.Options.UseFont = true;
            this.lblScannerSettings.Location = new System.Drawing.Point(33, 1662);
            this.lblScannerSettings.Name = "lblScannerSettings";
            this.lblScannerSettings.Size = new System.Drawing.Size(125, 23);
            this.lblScannerSettings.StyleController = this.lcUpdateSettings;
            this.lblScannerSettings.TabIndex = 123;
            this.lblScannerSettings.Text = "Scanner settings";
            // 
            // lcUpdateProxyDescription
            // 
            this.lcUpdateProxyDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcUpdateProxyDescription.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lcUpdateProxyDescription.Appearance.Options.UseFont = true;
            this.lcUpdateProxyDescription.Appearance.Options.UseForeColor = true;
            this.lcUpdateProxyDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lcUpdateProxyDescription.Location = new System.Drawing.Point(33, 1115);
            this.lcUpdateProxyDescription.Name = "lcUpdateProxyDescription";
            this.lcUpdateProxyDescription.Size = new System.Drawing.Size(584, 19);
            this.lcUpdateProxyDescription.StyleController = this.lcUpdateSettings;
            this.lcUpdateProxyDescription.TabIndex = 122;
            this.lcUpdateProxyDescription.Text = "Information about update proxy ";
            // 
            // peProxyAddressHelp
            // 
            this.peProxyAddressHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.peProxyAddressHelp.EditValue = global::FenlaVio.Properties.Resources.popup_help;
            this.peProxyAddressHelp.Location = new System.Drawing.Point(378, 1480);
            this.peProxyAddressHelp.MaximumSize = new System.Drawing.Size(20, 20);
            this.peProxyAddressHelp.Name = "peProxyAddressHelp";
            this.peProxyAddressHelp.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peProxyAddressHelp.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.peProxyAddressHelp.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peProxyAddressHelp.Properties.ZoomAccelerationFactor = 1D;
            this.peProxyAddressHelp.Size = new System.Drawing.Size(20, 20);
            this.peProxyAddressHelp.StyleController = this.lcUpdateSettings;
            this.peProxyAddressHelp.TabIndex = 121;
            this.peProxyAddressHelp.ToolTipController = this.ttController;
            // 
            // lcProxySettings
            // 
            this.lcProxySettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcProxySettings.Appearance.Options.UseFont = true;
            this.lcProxySettings.Location = new System.Drawing.Point(33, 1384);
            this.lcProxySettings.Name = "lcProxySettings";
            this.lcProxySettings.Size = new System.Drawing.Size(42, 23);
            this.lcProxySettings.StyleController = this.lcUpdateSettings;
            this.lcProxySettings.TabIndex = 120;
            this.lcProxySettings.Text = "Proxy";
            // 
            // teProxyPassword
            // 
            this.teProxyPassword.Location = new System.Drawing.Point(208, 1583);
            this.teProxyPassword.MaximumSize = new System.Drawing.Size(150, 0);
            this.teProxyPassword.MinimumSize = new System.Drawing.Size(0, 34);
            this.teProxyPassword.Name = "teProxyPassword";
            this.teProxyPassword.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teProxyPassword.Properties.Appearance.Options.UseFont = true;
            this.teProxyPassword.Properties.PasswordChar = '*';
            this.teProxyPassword.Size = new System.Drawing.Size(150, 34);
            this.teProxyPassword.StyleController = this.lcUpdateSettings;
            this.teProxyPassword.TabIndex = 118;
            // 
            // teProxyUserName
            // 
            this.teProxyUserName.Location = new System.Drawing.Point(208, 1529);
            this.teProxyUserName.MaximumSize = new System.Drawing.Size(150, 0);
            this.teProxyUserName.MinimumSize = new System.Drawing.Size(0, 34);
            this.teProxyUserName.Name = "teProxyUserName";
            this.teProxyUserName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teProxyUserName.Properties.Appearance.Options.UseFont = true;
            this.teProxyUserName.Size = new System.Drawing.Size(150, 34);
            this.teProxyUserName.StyleController = this.lcUpdateSettings;
            this.teProxyUserName.TabIndex = 117;
            // 
            // cheUseProxy
            // 
            this.cheUseProxy.AutoSizeInLayoutControl = true;
            this.cheUseProxy.Location = new System.Drawing.Point(33, 1432);
            this.cheUseProxy.Name = "cheUseProxy";
            this.cheUseProxy.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cheUseProxy.Properties.Appearance.Options.UseFont = true;
            this.cheUseProxy.Properties.Caption = "Use Proxy";
            this.cheUseProxy.Size = new System.Drawing.Size(83, 23);
            this.cheUseProxy.StyleController = this.lcUpdateSettings;
            this.cheUseProxy.TabIndex = 119;
            // 
            // teProxyAddress
            // 
            this.teProxyAddress.Location = new System.Drawing.Point(208, 1475);
            this.teProxyAddress.MaximumSize = new System.Drawing.Size(150, 0);
            this.teProxyAddress.MinimumSize = new System.Drawing.Size(0, 34);
            this.teProxyAddress.Name = "teProxyAddress";
            this.teProxyAddress.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teProxyAddress.Properties.Appearance.Options.UseFont = true;
            this.teProxyAddress.Size = new System.Drawing.Size(150, 34);
            this.teProxyAddress.StyleController = this.lcUpdateSettings;
            this.teProxyAddress.TabIndex = 116;
            // 
            // lblServerNameStatus
            // 
            this.lblServerNameStatus.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lblServerNameStatus.Appearance.Options.UseFont = true;
            this.lblServerNameStatus.Location = new System.Drawing.Point(208, 1160);
            this.lblServerNameStatus.Name = "lblServerNameStatus";
            this.lblServerNameStatus.Size = new System.Drawing.Size(85, 19);
            this.lblServerNameStatus.StyleController = this.lcUpdateSettings;
            this.lblServerNameStatus.TabIndex = 105;
            this.lblServerNameStatus.Text = "(Not installed)";
            // 
            // cheEnableDebugLog
            // 
            this.cheEnableDebugLog.Location = new System.Drawing.Point(33, 2169);
            this.cheEnableDebugLog.Name = "cheEnableDebugLog";
            this.cheEnableDebugLog.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cheEnableDebugLog.Properties.Appearance.Options.UseFont = true;
            this.cheEnableDebugLog.Properties.Caption = "Enable debug log";
            this.cheEnableDebugLog.Size = new System.Drawing.Size(584, 23);
            this.cheEnableDebugLog.StyleController = this.lcUpdateSettings;
            this.cheEnableDebugLog.TabIndex = 102;
            this.cheEnableDebugLog.CheckedChanged += new System.EventHandler(this.EnableDebugLog_CheckedChanged);
            // 
            // lLogOptions
            // 
            this.lLogOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lLogOptions.Appearance.Options.UseFont = true;
            this.lLogOptions.Location = new System.Drawing.Point(33, 2121);
            this.lLogOptions.Name = "lLogOptions";
            this.lLogOptions.Size = new System.Drawing.Size(93, 23);
            this.lLogOptions.StyleController = this.lcUpdateSettings;
            this.lLogOptions.TabIndex = 101;
            this.lLogOptions.Text = "Log Options";
            // 
            // pbPasswordTimeout
            // 
            this.pbPasswordTimeout.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbPasswordTimeout.EditValue = global::FenlaVio.Properties.Resources.popup_help;
            this.pbPasswordTimeout.Location = new System.Drawing.Point(430, 386);
            this.pbPasswordTimeout.Name = "pbPasswordTimeout";
            this.pbPasswordTimeout.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pbPasswordTimeout.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pbPasswordTimeout.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pbPasswordTimeout.Properties.ZoomAccelerationFactor = 1D;
            this.pbPasswordTimeout.Size = new System.Drawing.Size(27, 34);
            this.pbPasswordTimeout.StyleController = this.lcUpdateSettings;
            this.pbPasswordTimeout.TabIndex = 96;
            this.pbPasswordTimeout.ToolTipController = this.ttController;
            // 
            // pbOnlineUpdateHelp
            // 
            this.pbOnlineUpdateHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbOnlineUpdateHelp.EditValue = global::FenlaVio.Properties.Resources.popup_help;
            this.pbOnlineUpdateHelp.Location = new System.Drawing.Point(437, 85);
            this.pbOnlineUpdateHelp.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbOnlineUpdateHelp.Name = "pbOnlineUpdateHelp";
            this.pbOnlineUpdateHelp.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pbOnlineUpdateHelp.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pbOnlineUpdateHelp.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pbOnlineUpdateHelp.Properties.ZoomAccelerationFactor = 1D;
            this.pbOnlineUpdateHelp.Size = new System.Drawing.Size(20, 20);
            this.pbOnlineUpdateHelp.StyleController = this.lcUpdateSettings;
            this.pbOnlineUpdateHelp.TabIndex = 94;
            this.pbOnlineUpdateHelp.ToolTipController = this.ttController;
            // 
            // lblMB
            // 
            this.lblMB.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lblMB.Appearance.Options.UseFont = true;
            this.lblMB.Location = new System.Drawing.Point(288, 2049);
            this.lblMB.Name = "lblMB";
            this.lblMB.Size = new System.Drawing.Size(21, 19);
            this.lblMB.StyleController = this.lcUpdateSettings;
            this.lblMB.TabIndex = 6;
            this.lblMB.Text = "MB";
            // 
            // lcDatabaseHeader
            // 
            this.lcDatabaseHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcDatabaseHeader.Appearance.Options.UseFont = true;
            this.lcDatabaseHeader.Location = new System.Drawing.Point(33, 1886);
            this.lcDatabaseHeader.Name = "lcDatabaseHeader";
            this.lcDatabaseHeader.Size = new System.Drawing.Size(71, 23);
            this.lcDatabaseHeader.StyleController = this.lcUpdateSettings;
            this.lcDatabaseHeader.TabIndex = 38;
            this.lcDatabaseHeader.Text = "Database";
            // 
            // lblKeepBackupDay
            // 
            this.lblKeepBackupDay.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lblKeepBackupDay.Appearance.Options.UseFont = true;
            this.lblKeepBackupDay.Location = new System.Drawing.Point(288, 1995);
            this.lblKeepBackupDay.Name = "lblKeepBackupDay";
            this.lblKeepBackupDay.Size = new System.Drawing.Size(28, 19);
            this.lblKeepBackupDay.StyleController = this.lcUpdateSettings;
            this.lblKeepBackupDay.TabIndex = 4;
            this.lblKeepBackupDay.Text = "days";
            // 
            // spinEditLogSize
            // 
            this.spinEditLogSize.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditLogSize.Location = new System.Drawing.Point(208, 2042);
            this.spinEditLogSize.MinimumSize = new System.Drawing.Size(60, 34);
            this.spinEditLogSize.Name = "spinEditLogSize";
            this.spinEditLogSize.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.spinEditLogSize.Properties.Appearance.Options.UseFont = true;
            this.spinEditLogSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditLogSize.Properties.IsFloatValue = false;
            this.spinEditLogSize.Properties.Mask.EditMask = "N00";
            this.spinEditLogSize.Properties.MaxLength = 4;
            this.spinEditLogSize.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditLogSize.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditLogSize.Size = new System.Drawing.Size(60, 34);
            this.spinEditLogSize.StyleController = this.lcUpdateSettings;
            this.spinEditLogSize.TabIndex = 3;
            this.spinEditLogSize.EditValueChanged += new System.EventHandler(this.SpinEditLogSize_EditValueChanged);
            // 
            // lblDays
            // 
            this.lblDays.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lblDays.Appearance.Options.UseFont = true;
            this.lblDays.Location = new System.Drawing.Point(288, 1941);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(28, 19);
            this.lblDays.StyleController = this.lcUpdateSettings;
            this.lblDays.TabIndex = 3;
            this.lblDays.Text = "days";
            // 
            // chbStartUpdateProxyAutomatically
            // 
            this.chbStartUpdateProxyAutomatically.Location = new System.Drawing.Point(33, 1316);
            this.chbStartUpdateProxyAutomatically.Name = "chbStartUpdateProxyAutomatically";
            this.chbStartUpdateProxyAutomatically.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.chbStartUpdateProxyAutomatically.Properties.Appearance.Options.UseFont = true;
            this.chbStartUpdateProxyAutomatically.Properties.Caption = "Start update-proxy automatically";
            this.chbStartUpdateProxyAutomatically.Size = new System.Drawing.Size(584, 23);
            this.chbStartUpdateProxyAutomatically.StyleController = this.lcUpdateSettings;
            this.chbStartUpdateProxyAutomatically.TabIndex = 6;
            // 
            // spinEditKeepBackups
            // 
            this.spinEditKeepBackups.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.spinEditKeepBackups.Location = new System.Drawing.Point(208, 1988);
            this.spinEditKeepBackups.MinimumSize = new System.Drawing.Size(60, 34);
            this.spinEditKeepBackups.Name = "spinEditKeepBackups";
            this.spinEditKeepBackups.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.spinEditKeepBackups.Properties.Appearance.Options.UseFont = true;
            this.spinEditKeepBackups.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditKeepBackups.Properties.IsFloatValue = false;
            this.spinEditKeepBackups.Properties.Mask.EditMask = "N00";
            this.spinEditKeepBackups.Properties.MaxLength = 3;
            this.spinEditKeepBackups.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.spinEditKeepBackups.Properties.MinValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.spinEditKeepBackups.Size = new System.Drawing.Size(60, 34);
            this.spinEditKeepBackups.StyleController = this.lcUpdateSettings;
            this.spinEditKeepBackups.TabIndex = 2;
            this.spinEditKeepBackups.EditValueChanged += new System.EventHandler(this.SpinEditKeepBackups_EditValueChanged);
            // 
            // tePortUpdateProxy
            // 
            this.tePortUpdateProxy.Location = new System.Drawing.Point(208, 1262);
            this.tePortUpdateProxy.MaximumSize = new System.Drawing.Size(150, 0);
            this.tePortUpdateProxy.MinimumSize = new System.Drawing.Size(0, 34);
            this.tePortUpdateProxy.Name = "tePortUpdateProxy";
            this.tePortUpdateProxy.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tePortUpdateProxy.Properties.Appearance.Options.UseFont = true;
            this.tePortUpdateProxy.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tePortUpdateProxy.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tePortUpdateProxy.Properties.Mask.BeepOnError = true;
            this.tePortUpdateProxy.Properties.Mask.EditMask = "[0-9]{0,7}";
            this.tePortUpdateProxy.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.tePortUpdateProxy.Size = new System.Drawing.Size(150, 34);
            this.tePortUpdateProxy.StyleController = this.lcUpdateSettings;
            this.tePortUpdateProxy.TabIndex = 5;
            this.tePortUpdateProxy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Port_KeyPress);
            // 
            // lcUpdateProxyServerHeader
            // 
            this.lcUpdateProxyServerHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcUpdateProxyServerHeader.Appearance.Options.UseFont = true;
            this.lcUpdateProxyServerHeader.Location = new System.Drawing.Point(33, 1067);
            this.lcUpdateProxyServerHeader.Name = "lcUpdateProxyServerHeader";
            this.lcUpdateProxyServerHeader.Size = new System.Drawing.Size(103, 23);
            this.lcUpdateProxyServerHeader.StyleController = this.lcUpdateSettings;
            this.lcUpdateProxyServerHeader.TabIndex = 38;
            this.lcUpdateProxyServerHeader.Text = "Update Proxy";
            // 
            // spinEditDays
            // 
            this.spinEditDays.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditDays.Location = new System.Drawing.Point(208, 1934);
            this.spinEditDays.MaximumSize = new System.Drawing.Size(150, 0);
            this.spinEditDays.MinimumSize = new System.Drawing.Size(60, 34);
            this.spinEditDays.Name = "spinEditDays";
            this.spinEditDays.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.spinEditDays.Properties.Appearance.Options.UseFont = true;
            this.spinEditDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditDays.Properties.IsFloatValue = false;
            this.spinEditDays.Properties.Mask.EditMask = "N00";
            this.spinEditDays.Properties.MaxLength = 3;
            this.spinEditDays.Properties.MaxValue = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.spinEditDays.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditDays.Size = new System.Drawing.Size(60, 34);
            this.spinEditDays.StyleController = this.lcUpdateSettings;
            this.spinEditDays.TabIndex = 1;
            this.spinEditDays.EditValueChanged += new System.EventHandler(this.SpinEditDays_EditValueChanged);
            // 
            // bChangeUpdateProxyStatus
            // 
            this.bChangeUpdateProxyStatus.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bChangeUpdateProxyStatus.Appearance.Options.UseFont = true;
            this.bChangeUpdateProxyStatus.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bChangeUpdateProxyStatus.Location = new System.Drawing.Point(477, 1154);
            this.bChangeUpdateProxyStatus.MaximumSize = new System.Drawing.Size(140, 26);
            this.bChangeUpdateProxyStatus.MinimumSize = new System.Drawing.Size(140, 34);
            this.bChangeUpdateProxyStatus.Name = "bChangeUpdateProxyStatus";
            this.bChangeUpdateProxyStatus.Size = new System.Drawing.Size(140, 34);
            this.bChangeUpdateProxyStatus.StyleController = this.lcUpdateSettings;
            this.bChangeUpdateProxyStatus.TabIndex = 9;
            this.bChangeUpdateProxyStatus.Text = "Start";
            this.bChangeUpdateProxyStatus.Click += new System.EventHandler(this.ChangeUpdateProxyStatus_Click);
            // 
            // teBindAddressUpdateProxy
            // 
            this.teBindAddressUpdateProxy.Location = new System.Drawing.Point(208, 1208);
            this.teBindAddressUpdateProxy.MaximumSize = new System.Drawing.Size(150, 0);
            this.teBindAddressUpdateProxy.MinimumSize = new System.Drawing.Size(0, 34);
            this.teBindAddressUpdateProxy.Name = "teBindAddressUpdateProxy";
            this.teBindAddressUpdateProxy.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teBindAddressUpdateProxy.Properties.Appearance.Options.UseFont = true;
            this.teBindAddressUpdateProxy.Size = new System.Drawing.Size(150, 34);
            this.teBindAddressUpdateProxy.StyleController = this.lcUpdateSettings;
            this.teBindAddressUpdateProxy.TabIndex = 3;
            // 
            // sbSendTestEmail
            // 
            this.sbSendTestEmail.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.sbSendTestEmail.Appearance.Options.UseFont = true;
            this.sbSendTestEmail.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.sbSendTestEmail.Location = new System.Drawing.Point(477, 988);
            this.sbSendTestEmail.MaximumSize = new System.Drawing.Size(140, 0);
            this.sbSendTestEmail.MinimumSize = new System.Drawing.Size(140, 34);
            this.sbSendTestEmail.Name = "sbSendTestEmail";
            this.sbSendTestEmail.Size = new System.Drawing.Size(140, 34);
            this.sbSendTestEmail.StyleController = this.lcUpdateSettings;
            this.sbSendTestEmail.TabIndex = 93;
            this.sbSendTestEmail.Text = "Test email";
            this.sbSendTestEmail.Click += new System.EventHandler(this.SendTestEmail_Click);
            // 
            // tePassword
            // 
            this.tePassword.Location = new System.Drawing.Point(208, 934);
            this.tePassword.MinimumSize = new System.Drawing.Size(0, 34);
            this.tePassword.Name = "tePassword";
            this.tePassword.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tePassword.Properties.Appearance.Options.UseFont = true;
            this.tePassword.Properties.PasswordChar = '*';
            this.tePassword.Size = new System.Drawing.Size(409, 34);
            this.tePassword.StyleController = this.lcUpdateSettings;
            this.tePassword.TabIndex = 92;
            this.tePassword.Leave += new System.EventHandler(this.Password_Leave);
            // 
            // teUserName
            // 
            this.teUserName.Location = new System.Drawing.Point(208, 880);
            this.teUserName.MinimumSize = new System.Drawing.Size(0, 34);
            this.teUserName.Name = "teUserName";
            this.teUserName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teUserName.Properties.Appearance.Options.UseFont = true;
            this.teUserName.Size = new System.Drawing.Size(409, 34);
            this.teUserName.StyleController = this.lcUpdateSettings;
            this.teUserName.TabIndex = 91;
            this.teUserName.Leave += new System.EventHandler(this.Username_Leave);
            // 
            // cbTlsModes
            // 
            this.cbTlsModes.CausesValidation = false;
            this.cbTlsModes.Location = new System.Drawing.Point(208, 783);
            this.cbTlsModes.MinimumSize = new System.Drawing.Size(0, 34);
            this.cbTlsModes.Name = "cbTlsModes";
            this.cbTlsModes.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            this.cbTlsModes.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cbTlsModes.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbTlsModes.Properties.Appearance.Options.UseBackColor = true;
            this.cbTlsModes.Properties.Appearance.Options.UseFont = true;
            this.cbTlsModes.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbTlsModes.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cbTlsModes.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbTlsModes.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cbTlsModes.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbTlsModes.Properties.AppearanceFocused.Options.UseFont = true;
            this.cbTlsModes.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbTlsModes.Properties.AppearanceReadOnly.Options.UseFont = true;
            editorButtonImageOptions3.Image = global::FenlaVio.Properties.Resources.comboboxButton;
            this.cbTlsModes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions3, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
            this.cbTlsModes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbTlsModes.Size = new System.Drawing.Size(409, 34);
            this.cbTlsModes.StyleController = this.lcUpdateSettings;
            this.cbTlsModes.TabIndex = 90;
            this.cbTlsModes.SelectedIndexChanged += new System.EventHandler(this.Modes_SelectedIndexChanged);
            // 
            // chkAuthentication
            // 
            this.chkAuthentication.EditValue = true;
            this.chkAuthentication.Location = new System.Drawing.Point(33, 842);
            this.chkAuthentication.Name = "chkAuthentication";
            this.chkAuthentication.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.chkAuthentication.Properties.Appearance.Options.UseFont = true;
            this.chkAuthentication.Properties.Caption = "Smtp Authentication:";
            this.chkAuthentication.Size = new System.Drawing.Size(151, 23);
            this.chkAuthentication.StyleController = this.lcUpdateSettings;
            this.chkAuthentication.TabIndex = 89;
            this.chkAuthentication.CheckedChanged += new System.EventHandler(this.Authentication_CheckedChanged);
            // 
            // tePort
            // 
            this.tePort.Location = new System.Drawing.Point(208, 729);
            this.tePort.MinimumSize = new System.Drawing.Size(0, 34);
            this.tePort.Name = "tePort";
            this.tePort.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tePort.Properties.Appearance.Options.UseFont = true;
            this.tePort.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tePort.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tePort.Properties.Mask.BeepOnError = true;
            this.tePort.Properties.Mask.EditMask = "[0-9]{0,7}";
            this.tePort.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.tePort.Size = new System.Drawing.Size(409, 34);
            this.tePort.StyleController = this.lcUpdateSettings;
            this.tePort.TabIndex = 88;
            this.tePort.Leave += new System.EventHandler(this.Port_Leave);
            // 
            // teServer
            // 
            this.teServer.Location = new System.Drawing.Point(208, 675);
            this.teServer.MinimumSize = new System.Drawing.Size(0, 34);
            this.teServer.Name = "teServer";
            this.teServer.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teServer.Properties.Appearance.Options.UseFont = true;
            this.teServer.Size = new System.Drawing.Size(409, 34);
            this.teServer.StyleController = this.lcUpdateSettings;
            this.teServer.TabIndex = 87;
            this.teServer.Leave += new System.EventHandler(this.Server_Leave);
            // 
            // teRecipientMail
            // 
            this.teRecipientMail.Location = new System.Drawing.Point(208, 621);
            this.teRecipientMail.MinimumSize = new System.Drawing.Size(0, 34);
            this.teRecipientMail.Name = "teRecipientMail";
            this.teRecipientMail.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teRecipientMail.Properties.Appearance.Options.UseFont = true;
            this.teRecipientMail.Size = new System.Drawing.Size(409, 34);
            this.teRecipientMail.StyleController = this.lcUpdateSettings;
            this.teRecipientMail.TabIndex = 86;
            this.teRecipientMail.Leave += new System.EventHandler(this.SendNotificationsTo_Leave);
            // 
            // teSenderEmail
            // 
            this.teSenderEmail.Location = new System.Drawing.Point(208, 567);
            this.teSenderEmail.MinimumSize = new System.Drawing.Size(0, 34);
            this.teSenderEmail.Name = "teSenderEmail";
            this.teSenderEmail.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teSenderEmail.Properties.Appearance.Options.UseFont = true;
            this.teSenderEmail.Size = new System.Drawing.Size(409, 34);
            this.teSenderEmail.StyleController = this.lcUpdateSettings;
            this.teSenderEmail.TabIndex = 85;
            this.teSenderEmail.Leave += new System.EventHandler(this.SenderEmail_Leave);
            // 
            // teSenderName
            // 
            this.teSenderName.Location = new System.Drawing.Point(208, 513);
            this.teSenderName.MinimumSize = new System.Drawing.Size(0, 34);
            this.teSenderName.Name = "teSenderName";
            this.teSenderName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teSenderName.Properties.Appearance.Options.UseFont = true;
            this.teSenderName.Size = new System.Drawing.Size(409, 34);
            this.teSenderName.StyleController = this.lcUpdateSettings;
            this.teSenderName.TabIndex = 84;
            this.teSenderName.Leave += new System.EventHandler(this.SenderName_Leave);
            // 
            // lcEmailNotificationHeader
            // 
            this.lcEmailNotificationHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcEmailNotificationHeader.Appearance.Options.UseFont = true;
            this.lcEmailNotificationHeader.Location = new System.Drawing.Point(33, 465);
            this.lcEmailNotificationHeader.Name = "lcEmailNotificationHeader";
            this.lcEmailNotificationHeader.Size = new System.Drawing.Size(107, 23);
            this.lcEmailNotificationHeader.StyleController = this.lcUpdateSettings;
            this.lcEmailNotificationHeader.TabIndex = 37;
            this.lcEmailNotificationHeader.Text = "Email Settings";
            // 
            // bChangeConsolePassword
            // 
            this.bChangeConsolePassword.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bChangeConsolePassword.Appearance.Options.UseFont = true;
            this.bChangeConsolePassword.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bChangeConsolePassword.Location = new System.Drawing.Point(477, 386);
            this.bChangeConsolePassword.MaximumSize = new System.Drawing.Size(140, 0);
            this.bChangeConsolePassword.MinimumSize = new System.Drawing.Size(140, 34);
            this.bChangeConsolePassword.Name = "bChangeConsolePassword";
            this.bChangeConsolePassword.Size = new System.Drawing.Size(140, 34);
            this.bChangeConsolePassword.StyleController = this.lcUpdateSettings;
            this.bChangeConsolePassword.TabIndex = 83;
            this.bChangeConsolePassword.Text = "Change Password";
            this.bChangeConsolePassword.Click += new System.EventHandler(this.ChangeConsolePassword_Click);
            // 
            // lPasswordHeader
            // 
            this.lPasswordHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lPasswordHeader.Appearance.Options.UseFont = true;
            this.lPasswordHeader.Location = new System.Drawing.Point(33, 338);
            this.lPasswordHeader.Name = "lPasswordHeader";
            this.lPasswordHeader.Size = new System.Drawing.Size(137, 23);
            this.lPasswordHeader.StyleController = this.lcUpdateSettings;
            this.lPasswordHeader.TabIndex = 79;
            this.lPasswordHeader.Text = "Console Password";
            // 
            // lAppearenceHeader
            // 
            this.lAppearenceHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lAppearenceHeader.Appearance.Options.UseFont = true;
            this.lAppearenceHeader.Location = new System.Drawing.Point(33, 211);
            this.lAppearenceHeader.Name = "lAppearenceHeader";
            this.lAppearenceHeader.Size = new System.Drawing.Size(91, 23);
            this.lAppearenceHeader.StyleController = this.lcUpdateSettings;
            this.lAppearenceHeader.TabIndex = 78;
            this.lAppearenceHeader.Text = "Appearance";
            // 
            // cbLanguages
            // 
            this.cbLanguages.Location = new System.Drawing.Point(208, 259);
            this.cbLanguages.MinimumSize = new System.Drawing.Size(0, 34);
            this.cbLanguages.Name = "cbLanguages";
            this.cbLanguages.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbLanguages.Properties.Appearance.Options.UseFont = true;
            this.cbLanguages.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbLanguages.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cbLanguages.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbLanguages.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cbLanguages.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbLanguages.Properties.AppearanceFocused.Options.UseFont = true;
            this.cbLanguages.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbLanguages.Properties.AppearanceReadOnly.Options.UseFont = true;
            editorButtonImageOptions4.Image = global::FenlaVio.Properties.Resources.comboboxButton;
            this.cbLanguages.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions4, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
            this.cbLanguages.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbLanguages.Size = new System.Drawing.Size(202, 34);
            this.cbLanguages.StyleController = this.lcUpdateSettings;
            this.cbLanguages.TabIndex = 0;
            this.cbLanguages.SelectedIndexChanged += new System.EventHandler(this.LanguagesSelectedIndexChanged);
            // 
            // cbUpdateFrequency
            // 
            this.cbUpdateFrequency.CausesValidation = false;
            this.cbUpdateFrequency.Location = new System.Drawing.Point(208, 78);
            this.cbUpdateFrequency.MinimumSize = new System.Drawing.Size(0, 34);
            this.cbUpdateFrequency.Name = "cbUpdateFrequency";
            this.cbUpdateFrequency.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            this.cbUpdateFrequency.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cbUpdateFrequency.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbUpdateFrequency.Properties.Appearance.Options.UseBackColor = true;
            this.cbUpdateFrequency.Properties.Appearance.Options.UseFont = true;
            this.cbUpdateFrequency.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbUpdateFrequency.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cbUpdateFrequency.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbUpdateFrequency.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cbUpdateFrequency.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbUpdateFrequency.Properties.AppearanceFocused.Options.UseFont = true;
            this.cbUpdateFrequency.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbUpdateFrequency.Properties.AppearanceReadOnly.Options.UseFont = true;
            editorButtonImageOptions5.Image = global::FenlaVio.Properties.Resources.comboboxButton;
            this.cbUpdateFrequency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions5, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
            this.cbUpdateFrequency.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbUpdateFrequency.Size = new System.Drawing.Size(209, 26);
            this.cbUpdateFrequency.StyleController = this.lcUpdateSettings;
            this.cbUpdateFrequency.TabIndex = 41;
            this.cbUpdateFrequency.SelectedIndexChanged += new System.EventHandler(this.UpdateFrequency_SelectedIndexChanged);
            // 
            // bUpdateNow
            // 
            this.bUpdateNow.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bUpdateNow.Appearance.Options.UseFont = true;
            this.bUpdateNow.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bUpdateNow.Location = new System.Drawing.Point(477, 78);
            this.bUpdateNow.MaximumSize = new System.Drawing.Size(140, 0);
            this.bUpdateNow.MinimumSize = new System.Drawing.Size(140, 34);
            this.bUpdateNow.Name = "bUpdateNow";
            this.bUpdateNow.Size = new System.Drawing.Size(140, 34);
            this.bUpdateNow.StyleController = this.lcUpdateSettings;
            this.bUpdateNow.TabIndex = 40;
            this.bUpdateNow.Text = "Update now";
            this.bUpdateNow.Click += new System.EventHandler(this.UpdateNow_Click);
            // 
            // lcUpdateSettingsHeader
            // 
            this.lcUpdateSettingsHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcUpdateSettingsHeader.Appearance.Options.UseFont = true;
            this.lcUpdateSettingsHeader.Location = new System.Drawing.Point(33, 30);
            this.lcUpdateSettingsHeader.Name = "lcUpdateSettingsHeader";
            this.lcUpdateSettingsHeader.Size = new System.Drawing.Size(111, 23);
            this.lcUpdateSettingsHeader.StyleController = this.lcUpdateSettings;
            this.lcUpdateSettingsHeader.TabIndex = 38;
            this.lcUpdateSettingsHeader.Text = "Online Update";
            // 
            // cbPasswordExpired
            // 
            this.cbPasswordExpired.CausesValidation = false;
            this.cbPasswordExpired.Location = new System.Drawing.Point(208, 386);
            this.cbPasswordExpired.MinimumSize = new System.Drawing.Size(0, 34);
            this.cbPasswordExpired.Name = "cbPasswordExpired";
            this.cbPasswordExpired.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            this.cbPasswordExpired.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cbPasswordExpired.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbPasswordExpired.Properties.Appearance.Options.UseBackColor = true;
            this.cbPasswordExpired.Properties.Appearance.Options.UseFont = true;
            this.cbPasswordExpired.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbPasswordExpired.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cbPasswordExpired.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbPasswordExpired.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cbPasswordExpired.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbPasswordExpired.Properties.AppearanceFocused.Options.UseFont = true;
            this.cbPasswordExpired.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbPasswordExpired.Properties.AppearanceReadOnly.Options.UseFont = true;
            editorButtonImageOptions6.Image = global::FenlaVio.Properties.Resources.comboboxButton;
            this.cbPasswordExpired.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions6, DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown, null)});
            this.cbPasswordExpired.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "Key", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value")});
            this.cbPasswordExpired.Properties.DisplayMember = "Value";
            this.cbPasswordExpired.Properties.NullText = "";
            this.cbPasswordExpired.Properties.PopupSizeable = false;
            this.cbPasswordExpired.Properties.ShowFooter = false;
            this.cbPasswordExpired.Properties.ShowHeader = false;
            this.cbPasswordExpired.Properties.ValueMember = "Key";
            this.cbPasswordExpired.Size = new System.Drawing.Size(202, 34);
            this.cbPasswordExpired.StyleController = this.lcUpdateSettings;
            this.cbPasswordExpired.TabIndex = 107;
            this.cbPasswordExpired.EditValueChanged += new System.EventHandler(this.PasswordExpired_EditValueChanged);
            // 
            // cbFeedType
            // 
            this.cbFeedType.CausesValidation = false;
            this.cbFeedType.Location = new System.Drawing.Point(208, 132);
            this.cbFeedType.MinimumSize = new System.Drawing.Size(0, 34);
            this.cbFeedType.Name = "cbFeedType";
            this.cbFeedType.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            this.cbFeedType.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cbFeedType.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbFeedType.Properties.Appearance.Options.UseBackColor = true;
            this.cbFeedType.Properties.Appearance.Options.UseFont = true;
            this.cbFeedType.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbFeedType.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cbFeedType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbFeedType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cbFeedType.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbFeedType.Properties.AppearanceFocused.Options.UseFont = true;
            this.cbFeedType.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbFeedType.Properties.AppearanceReadOnly.Options.UseFont = true;
            editorButtonImageOptions7.Image = global::FenlaVio.Properties.Resources.comboboxButton;
            this.cbFeedType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions7, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
            this.cbFeedType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "Key", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value")});
            this.cbFeedType.Properties.DisplayMember = "Value";
            this.cbFeedType.Properties.NullText = "";
            this.cbFeedType.Properties.PopupSizeable = false;
            this.cbFeedType.Properties.ShowFooter = false;
            this.cbFeedType.Properties.ShowHeader = false;
            this.cbFeedType.Properties.ValueMember = "Key";
            this.cbFeedType.Size = new System.Drawing.Size(209, 26);
            this.cbFeedType.StyleController = this.lcUpdateSettings;
            this.cbFeedType.TabIndex = 113;
            this.cbFeedType.EditValueChanged += new System.EventHandler(this.FeedType_EditValueChanged);
            // 
            // lcgOptions
            // 
            this.lcgOptions.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcgOptions.AppearanceItemCaption.Options.UseFont = true;
            this.lcgOptions.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgOptions.GroupBordersVisible = false;
            this.lcgOptions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciUpdateSettingsHeader,
            this.lciUpdateFrequency,
            this.lciUserInterface,
            this.lciApperanceHeader,
            this.lciPasswordHeader,
            this.lciChangePasswordButton,
            this.lciEmailSettingsHeader,
            this.lciSenderName,
            this.lciSenderEmail,
            this.lciRecipientMail,
            this.lciServer,
            this.lciPort,
            this.lciSmtpAuth,
            this.lciTlsModes,
            this.lciUserName,
            this.lciPassword,
            this.lciSendTestMail,
            this.lciUpdateProxyHeader,
            this.lciProxyPort,
            this.lciDbHeader,
            this.lciBackupPeriod,
            this.lciKeepBackup,
            this.lciLogSize,
            this.lciBacupPeriodLabel,
            this.lciPurgeBackupsLabel,
            this.lciLogSizeLabel,
            this.lciPasswordTimeoutPopup,
            this.lciUpdateOptions,
            this.lciDebugLog,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.lciUpdatePopup,
            this.lciLabelServerName,
            this.lciStartButton,
            this.lciBindAddress,
            this.lciPasswordTimeout,
            this.lciFeed,
            this.emptySpaceItem5,
            this.lciStartUpdateProxy,
            this.layoutControlItem6,
            this.lciUseProxy,
            this.lciProxyAddress,
            this.lciProxyUser,
            this.lciProxyPassword,
            this.lciProxyAddressHelp,
            this.lciUpdateProxyDescription,
            this.layoutControlItem1,
            this.lciPUPs,
            this.lciPerformance,
            this.lciOnScanCompletion,
            this.lciPerformanceInfo,
            this.lciOnScanCompletionInfo,
            this.lciUpdateMessage,
            this.lciUpdateButton});
            this.lcgOptions.Location = new System.Drawing.Point(0, 0);
            this.lcgOptions.Name = "Root";
            this.lcgOptions.OptionsItemText.TextToControlDistance = 20;
            this.lcgOptions.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            this.lcgOptions.Size = new System.Drawing.Size(650, 2225);
            this.lcgOptions.TextVisible = false;
            // 
            // lciUpdateSettingsHeader
            // 
            this.lciUpdateSettingsHeader.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lciUpdateSettingsHeader.AppearanceItemCaption.Options.UseFont = true;
            this.lciUpdateSettingsHeader.Control = this.lcUpdateSettingsHeader;
            this.lciUpdateSettingsHeader.Location = new System.Drawing.Point(0, 0);
            this.lciUpdateSettingsHeader.Name = "lciUpdateSettingsHeader";
            this.lciUpdateSettingsHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 15);
            this.lciUpdateSettingsHeader.Size = new System.Drawing.Size(604, 48);
            this.lciUpdateSettingsHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciUpdateSettingsHeader.TextVisible = false;
            // 
            // lciUpdateFrequency
            // 
            this.lciUpdateFrequency.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciUpdateFrequency.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciUpdateFrequency.AppearanceItemCaption.Options.UseFont = true;
            this.lciUpdateFrequency.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciUpdateFrequency.Control = this.cbUpdateFrequency;
            this.lciUpdateFrequency.Location = new System.Drawing.Point(0, 48);
            this.lciUpdateFrequency.Name = "lciUpdateFrequency";
            this.lciUpdateFrequency.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciUpdateFrequency.Size = new System.Drawing.Size(404, 54);
            this.lciUpdateFrequency.Text = "Check for online updates:";
            this.lciUpdateFrequency.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciUserInterface
            // 
            this.lciUserInterface.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciUserInterface.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciUserInterface.AppearanceItemCaption.Options.UseFont = true;
            this.lciUserInterface.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciUserInterface.Control = this.cbLanguages;
            this.lciUserInterface.Location = new System.Drawing.Point(0, 229);
            this.lciUserInterface.Name = "lciUserInterface";
            this.lciUserInterface.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciUserInterface.Size = new System.Drawing.Size(397, 54);
            this.lciUserInterface.Text = "User interface language:";
            this.lciUserInterface.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciApperanceHeader
            // 
            this.lciApperanceHeader.Control = this.lAppearenceHeader;
            this.lciApperanceHeader.Location = new System.Drawing.Point(0, 156);
            this.lciApperanceHeader.Name = "lciApperanceHeader";
            this.lciApperanceHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciApperanceHeader.Size = new System.Drawing.Size(604, 73);
            this.lciApperanceHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciApperanceHeader.TextVisible = false;
            // 
            // lciPasswordHeader
            // 
            this.lciPasswordHeader.Control = this.lPasswordHeader;
            this.lciPasswordHeader.Location = new System.Drawing.Point(0, 283);
            this.lciPasswordHeader.Name = "lciPasswordHeader";
            this.lciPasswordHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciPasswordHeader.Size = new System.Drawing.Size(604, 73);
            this.lciPasswordHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciPasswordHeader.TextVisible = false;
            // 
            // lciChangePasswordButton
            // 
            this.lciChangePasswordButton.Control = this.bChangeConsolePassword;
            this.lciChangePasswordButton.Location = new System.Drawing.Point(444, 356);
            this.lciChangePasswordButton.Name = "lciChangePasswordButton";
            this.lciChangePasswordButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciChangePasswordButton.Size = new System.Drawing.Size(160, 54);
            this.lciChangePasswordButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciChangePasswordButton.TextVisible = false;
            // 
            // lciEmailSettingsHeader
            // 
            this.lciEmailSettingsHeader.Control = this.lcEmailNotificationHeader;
            this.lciEmailSettingsHeader.Location = new System.Drawing.Point(0, 410);
            this.lciEmailSettingsHeader.Name = "lciEmailSettingsHeader";
            this.lciEmailSettingsHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciEmailSettingsHeader.Size = new System.Drawing.Size(604, 73);
            this.lciEmailSettingsHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciEmailSettingsHeader.TextVisible = false;
            // 
            // lciSenderName
            // 
            this.lciSenderName.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciSenderName.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciSenderName.AppearanceItemCaption.Options.UseFont = true;
            this.lciSenderName.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciSenderName.Control = this.teSenderName;
            this.lciSenderName.Location = new System.Drawing.Point(0, 483);
            this.lciSenderName.Name = "lciSenderName";
            this.lciSenderName.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciSenderName.Size = new System.Drawing.Size(604, 54);
            this.lciSenderName.Text = "Sender`s name:";
            this.lciSenderName.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciSenderEmail
            // 
            this.lciSenderEmail.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciSenderEmail.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciSenderEmail.AppearanceItemCaption.Options.UseFont = true;
            this.lciSenderEmail.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciSenderEmail.Control = this.teSenderEmail;
            this.lciSenderEmail.Location = new System.Drawing.Point(0, 537);
            this.lciSenderEmail.Name = "lciSenderEmail";
            this.lciSenderEmail.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciSenderEmail.Size = new System.Drawing.Size(604, 54);
            this.lciSenderEmail.Text = "Sender`s address:";
            this.lciSenderEmail.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciRecipientMail
            // 
            this.lciRecipientMail.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciRecipientMail.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciRecipientMail.AppearanceItemCaption.Options.UseFont = true;
            this.lciRecipientMail.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciRecipientMail.Control = this.teRecipientMail;
            this.lciRecipientMail.Location = new System.Drawing.Point(0, 591);
            this.lciRecipientMail.Name = "lciRecipientMail";
            this.lciRecipientMail.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciRecipientMail.Size = new System.Drawing.Size(604, 54);
            this.lciRecipientMail.Text = "Recipient`s address: ";
            this.lciRecipientMail.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciServer
            // 
            this.lciServer.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciServer.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciServer.AppearanceItemCaption.Options.UseFont = true;
            this.lciServer.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciServer.Control = this.teServer;
            this.lciServer.Location = new System.Drawing.Point(0, 645);
            this.lciServer.Name = "lciServer";
            this.lciServer.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciServer.Size = new System.Drawing.Size(604, 54);
            this.lciServer.Text = "Smtp server:";
            this.lciServer.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciPort
            // 
            this.lciPort.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciPort.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciPort.AppearanceItemCaption.Options.UseFont = true;
            this.lciPort.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciPort.Control = this.tePort;
            this.lciPort.Location = new System.Drawing.Point(0, 699);
            this.lciPort.Name = "lciPort";
            this.lciPort.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciPort.Size = new System.Drawing.Size(604, 54);
            this.lciPort.Text = "Port:";
            this.lciPort.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciSmtpAuth
            // 
            this.lciSmtpAuth.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciSmtpAuth.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciSmtpAuth.AppearanceItemCaption.Options.UseFont = true;
            this.lciSmtpAuth.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciSmtpAuth.Control = this.chkAuthentication;
            this.lciSmtpAuth.Location = new System.Drawing.Point(0, 807);
            this.lciSmtpAuth.MaxSize = new System.Drawing.Size(171, 43);
            this.lciSmtpAuth.MinSize = new System.Drawing.Size(171, 43);
            this.lciSmtpAuth.Name = "lciSmtpAuth";
            this.lciSmtpAuth.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.lciSmtpAuth.Size = new System.Drawing.Size(604, 43);
            this.lciSmtpAuth.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciSmtpAuth.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciSmtpAuth.TextSize = new System.Drawing.Size(0, 0);
            this.lciSmtpAuth.TextToControlDistance = 0;
            this.lciSmtpAuth.TextVisible = false;
            // 
            // lciTlsModes
            // 
            this.lciTlsModes.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciTlsModes.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciTlsModes.AppearanceItemCaption.Options.UseFont = true;
            this.lciTlsModes.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciTlsModes.Control = this.cbTlsModes;
            this.lciTlsModes.Location = new System.Drawing.Point(0, 753);
            this.lciTlsModes.Name = "lciTlsModes";
            this.lciTlsModes.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciTlsModes.Size = new System.Drawing.Size(604, 54);
            this.lciTlsModes.Text = "SSL mode:";
            this.lciTlsModes.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciUserName
            // 
            this.lciUserName.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciUserName.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciUserName.AppearanceItemCaption.Options.UseFont = true;
            this.lciUserName.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciUserName.Control = this.teUserName;
            this.lciUserName.Location = new System.Drawing.Point(0, 850);
            this.lciUserName.Name = "lciUserName";
            this.lciUserName.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciUserName.Size = new System.Drawing.Size(604, 54);
            this.lciUserName.Text = "Username:";
            this.lciUserName.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciPassword
            // 
            this.lciPassword.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciPassword.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciPassword.AppearanceItemCaption.Options.UseFont = true;
            this.lciPassword.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciPassword.Control = this.tePassword;
            this.lciPassword.Location = new System.Drawing.Point(0, 904);
            this.lciPassword.Name = "lciPassword";
            this.lciPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciPassword.Size = new System.Drawing.Size(604, 54);
            this.lciPassword.Text = "Password:";
            this.lciPassword.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciSendTestMail
            // 
            this.lciSendTestMail.Control = this.sbSendTestEmail;
            this.lciSendTestMail.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciSendTestMail.Location = new System.Drawing.Point(0, 958);
            this.lciSendTestMail.Name = "lciSendTestMail";
            this.lciSendTestMail.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciSendTestMail.Size = new System.Drawing.Size(604, 54);
            this.lciSendTestMail.TextSize = new System.Drawing.Size(0, 0);
            this.lciSendTestMail.TextVisible = false;
            // 
            // lciUpdateProxyHeader
            // 
            this.lciUpdateProxyHeader.Control = this.lcUpdateProxyServerHeader;
            this.lciUpdateProxyHeader.Location = new System.Drawing.Point(0, 1012);
            this.lciUpdateProxyHeader.Name = "lciUpdateProxyHeader";
            this.lciUpdateProxyHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciUpdateProxyHeader.Size = new System.Drawing.Size(604, 73);
            this.lciUpdateProxyHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciUpdateProxyHeader.TextVisible = false;
            // 
            // lciProxyPort
            // 
            this.lciProxyPort.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciProxyPort.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciProxyPort.AppearanceItemCaption.Options.UseFont = true;
            this.lciProxyPort.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciProxyPort.Control = this.tePortUpdateProxy;
            this.lciProxyPort.Location = new System.Drawing.Point(0, 1232);
            this.lciProxyPort.Name = "lciProxyPort";
            this.lciProxyPort.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciProxyPort.Size = new System.Drawing.Size(604, 54);
            this.lciProxyPort.Text = "Port:";
            this.lciProxyPort.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciDbHeader
            // 
            this.lciDbHeader.Control = this.lcDatabaseHeader;
            this.lciDbHeader.Location = new System.Drawing.Point(0, 1831);
            this.lciDbHeader.Name = "lciDbHeader";
            this.lciDbHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciDbHeader.Size = new System.Drawing.Size(604, 73);
            this.lciDbHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciDbHeader.TextVisible = false;
            // 
            // lciBackupPeriod
            // 
            this.lciBackupPeriod.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciBackupPeriod.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciBackupPeriod.AppearanceItemCaption.Options.UseFont = true;
            this.lciBackupPeriod.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciBackupPeriod.Control = this.spinEditDays;
            this.lciBackupPeriod.Location = new System.Drawing.Point(0, 1904);
            this.lciBackupPeriod.Name = "lciBackupPeriod";
            this.lciBackupPeriod.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciBackupPeriod.Size = new System.Drawing.Size(255, 54);
            this.lciBackupPeriod.Text = "Backup period:";
            this.lciBackupPeriod.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciKeepBackup
            // 
            this.lciKeepBackup.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciKeepBackup.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciKeepBackup.AppearanceItemCaption.Options.UseFont = true;
            this.lciKeepBackup.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciKeepBackup.Control = this.spinEditKeepBackups;
            this.lciKeepBackup.Location = new System.Drawing.Point(0, 1958);
            this.lciKeepBackup.Name = "lciKeepBackup";
            this.lciKeepBackup.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciKeepBackup.Size = new System.Drawing.Size(255, 54);
            this.lciKeepBackup.Text = "Purge backups after";
            this.lciKeepBackup.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciLogSize
            // 
            this.lciLogSize.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciLogSize.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciLogSize.AppearanceItemCaption.Options.UseFont = true;
            this.lciLogSize.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciLogSize.Control = this.spinEditLogSize;
            this.lciLogSize.Location = new System.Drawing.Point(0, 2012);
            this.lciLogSize.Name = "lciLogSize";
            this.lciLogSize.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciLogSize.Size = new System.Drawing.Size(255, 54);
            this.lciLogSize.Text = "Limit log size to";
            this.lciLogSize.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciBacupPeriodLabel
            // 
            this.lciBacupPeriodLabel.Control = this.lblDays;
            this.lciBacupPeriodLabel.Location = new System.Drawing.Point(255, 1904);
            this.lciBacupPeriodLabel.Name = "lciBacupPeriodLabel";
            this.lciBacupPeriodLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 17, 10);
            this.lciBacupPeriodLabel.Size = new System.Drawing.Size(48, 54);
            this.lciBacupPeriodLabel.TextSize = new System.Drawing.Size(0, 0);
            this.lciBacupPeriodLabel.TextVisible = false;
            // 
            // lciPurgeBackupsLabel
            // 
            this.lciPurgeBackupsLabel.Control = this.lblKeepBackupDay;
            this.lciPurgeBackupsLabel.Location = new System.Drawing.Point(255, 1958);
            this.lciPurgeBackupsLabel.Name = "lciPurgeBackupsLabel";
            this.lciPurgeBackupsLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 17, 10);
            this.lciPurgeBackupsLabel.Size = new System.Drawing.Size(48, 54);
            this.lciPurgeBackupsLabel.TextSize = new System.Drawing.Size(0, 0);
            this.lciPurgeBackupsLabel.TextVisible = false;
            // 
            // lciLogSizeLabel
            // 
            this.lciLogSizeLabel.Control = this.lblMB;
            this.lciLogSizeLabel.Location = new System.Drawing.Point(255, 2012);
            this.lciLogSizeLabel.Name = "lciLogSizeLabel";
            this.lciLogSizeLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 17, 10);
            this.lciLogSizeLabel.Size = new System.Drawing.Size(41, 54);
            this.lciLogSizeLabel.TextSize = new System.Drawing.Size(0, 0);
            this.lciLogSizeLabel.TextVisible = false;
            // 
            // lciPasswordTimeoutPopup
            // 
            this.lciPasswordTimeoutPopup.Control = this.pbPasswordTimeout;
            this.lciPasswordTimeoutPopup.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.lciPasswordTimeoutPopup.Location = new System.Drawing.Point(397, 356);
            this.lciPasswordTimeoutPopup.Name = "lciPasswordTimeoutPopup";
            this.lciPasswordTimeoutPopup.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciPasswordTimeoutPopup.Size = new System.Drawing.Size(47, 54);
            this.lciPasswordTimeoutPopup.TextSize = new System.Drawing.Size(0, 0);
            this.lciPasswordTimeoutPopup.TextVisible = false;
            // 
            // lciUpdateOptions
            // 
            this.lciUpdateOptions.Control = this.lLogOptions;
            this.lciUpdateOptions.Location = new System.Drawing.Point(0, 2066);
            this.lciUpdateOptions.Name = "lciUpdateOptions";
            this.lciUpdateOptions.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciUpdateOptions.Size = new System.Drawing.Size(604, 73);
            this.lciUpdateOptions.TextSize = new System.Drawing.Size(0, 0);
            this.lciUpdateOptions.TextVisible = false;
            // 
            // lciDebugLog
            // 
            this.lciDebugLog.Control = this.cheEnableDebugLog;
            this.lciDebugLog.Location = new System.Drawing.Point(0, 2139);
            this.lciDebugLog.Name = "lciDebugLog";
            this.lciDebugLog.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciDebugLog.Size = new System.Drawing.Size(604, 43);
            this.lciDebugLog.TextSize = new System.Drawing.Size(0, 0);
            this.lciDebugLog.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(303, 1904);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(301, 54);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(303, 1958);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(301, 54);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(296, 2012);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(308, 54);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciUpdatePopup
            // 
            this.lciUpdatePopup.Control = this.pbOnlineUpdateHelp;
            this.lciUpdatePopup.Location = new System.Drawing.Point(404, 48);
            this.lciUpdatePopup.Name = "lciUpdatePopup";
            this.lciUpdatePopup.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 17, 10);
            this.lciUpdatePopup.Size = new System.Drawing.Size(40, 54);
            this.lciUpdatePopup.TextSize = new System.Drawing.Size(0, 0);
            this.lciUpdatePopup.TextVisible = false;
            // 
            // lciLabelServerName
            // 
            this.lciLabelServerName.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciLabelServerName.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciLabelServerName.AppearanceItemCaption.Options.UseFont = true;
            this.lciLabelServerName.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciLabelServerName.Control = this.lblServerNameStatus;
            this.lciLabelServerName.Location = new System.Drawing.Point(0, 1124);
            this.lciLabelServerName.Name = "lciLabelServerName";
            this.lciLabelServerName.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 16, 10);
            this.lciLabelServerName.Size = new System.Drawing.Size(280, 54);
            this.lciLabelServerName.Text = "Server name:";
            this.lciLabelServerName.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciStartButton
            // 
            this.lciStartButton.Control = this.bChangeUpdateProxyStatus;
            this.lciStartButton.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciStartButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciStartButton.Location = new System.Drawing.Point(280, 1124);
            this.lciStartButton.Name = "lciStartButton";
            this.lciStartButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciStartButton.Size = new System.Drawing.Size(324, 54);
            this.lciStartButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciStartButton.TextVisible = false;
            // 
            // lciBindAddress
            // 
            this.lciBindAddress.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciBindAddress.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciBindAddress.AppearanceItemCaption.Options.UseFont = true;
            this.lciBindAddress.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciBindAddress.Control = this.teBindAddressUpdateProxy;
            this.lciBindAddress.Location = new System.Drawing.Point(0, 1178);
            this.lciBindAddress.Name = "lciBindAddress";
            this.lciBindAddress.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciBindAddress.Size = new System.Drawing.Size(604, 54);
            this.lciBindAddress.Text = "Bind address (optional):";
            this.lciBindAddress.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciPasswordTimeout
            // 
            this.lciPasswordTimeout.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciPasswordTimeout.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciPasswordTimeout.AppearanceItemCaption.Options.UseFont = true;
            this.lciPasswordTimeout.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciPasswordTimeout.Control = this.cbPasswordExpired;
            this.lciPasswordTimeout.Location = new System.Drawing.Point(0, 356);
            this.lciPasswordTimeout.Name = "lciPasswordTimeout";
            this.lciPasswordTimeout.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciPasswordTimeout.Size = new System.Drawing.Size(397, 54);
            this.lciPasswordTimeout.Text = "Password timeout:";
            this.lciPasswordTimeout.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciFeed
            // 
            this.lciFeed.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciFeed.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciFeed.AppearanceItemCaption.Options.UseFont = true;
            this.lciFeed.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciFeed.Control = this.cbFeedType;
            this.lciFeed.Location = new System.Drawing.Point(0, 102);
            this.lciFeed.Name = "lciFeed";
            this.lciFeed.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciFeed.Size = new System.Drawing.Size(404, 54);
            this.lciFeed.Text = "Update feed:";
            this.lciFeed.TextSize = new System.Drawing.Size(155, 19);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(397, 229);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(207, 54);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciStartUpdateProxy
            // 
            this.lciStartUpdateProxy.Control = this.chbStartUpdateProxyAutomatically;
            this.lciStartUpdateProxy.Location = new System.Drawing.Point(0, 1286);
            this.lciStartUpdateProxy.Name = "lciStartUpdateProxy";
            this.lciStartUpdateProxy.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciStartUpdateProxy.Size = new System.Drawing.Size(604, 43);
            this.lciStartUpdateProxy.TextSize = new System.Drawing.Size(0, 0);
            this.lciStartUpdateProxy.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.lcProxySettings;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 1329);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.layoutControlItem6.Size = new System.Drawing.Size(604, 73);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // lciUseProxy
            // 
            this.lciUseProxy.Control = this.cheUseProxy;
            this.lciUseProxy.Location = new System.Drawing.Point(0, 1402);
            this.lciUseProxy.Name = "lciUseProxy";
            this.lciUseProxy.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciUseProxy.Size = new System.Drawing.Size(604, 43);
            this.lciUseProxy.TextSize = new System.Drawing.Size(0, 0);
            this.lciUseProxy.TextVisible = false;
            // 
            // lciProxyAddress
            // 
            this.lciProxyAddress.Control = this.teProxyAddress;
            this.lciProxyAddress.Location = new System.Drawing.Point(0, 1445);
            this.lciProxyAddress.Name = "lciProxyAddress";
            this.lciProxyAddress.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciProxyAddress.Size = new System.Drawing.Size(345, 54);
            this.lciProxyAddress.Text = "Address:";
            this.lciProxyAddress.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciProxyUser
            // 
            this.lciProxyUser.Control = this.teProxyUserName;
            this.lciProxyUser.Location = new System.Drawing.Point(0, 1499);
            this.lciProxyUser.Name = "lciProxyUser";
            this.lciProxyUser.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciProxyUser.Size = new System.Drawing.Size(604, 54);
            this.lciProxyUser.Text = "Username:";
            this.lciProxyUser.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciProxyPassword
            // 
            this.lciProxyPassword.Control = this.teProxyPassword;
            this.lciProxyPassword.Location = new System.Drawing.Point(0, 1553);
            this.lciProxyPassword.Name = "lciProxyPassword";
            this.lciProxyPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciProxyPassword.Size = new System.Drawing.Size(604, 54);
            this.lciProxyPassword.Text = "Password:";
            this.lciProxyPassword.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciProxyAddressHelp
            // 
            this.lciProxyAddressHelp.Control = this.peProxyAddressHelp;
            this.lciProxyAddressHelp.Location = new System.Drawing.Point(345, 1445);
            this.lciProxyAddressHelp.Name = "lciProxyAddressHelp";
            this.lciProxyAddressHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.lciProxyAddressHelp.Size = new System.Drawing.Size(259, 54);
            this.lciProxyAddressHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciProxyAddressHelp.TextVisible = false;
            // 
            // lciUpdateProxyDescription
            // 
            this.lciUpdateProxyDescription.Control = this.lcUpdateProxyDescription;
            this.lciUpdateProxyDescription.Location = new System.Drawing.Point(0, 1085);
            this.lciUpdateProxyDescription.Name = "lciUpdateProxyDescription";
            this.lciUpdateProxyDescription.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciUpdateProxyDescription.Size = new System.Drawing.Size(604, 39);
            this.lciUpdateProxyDescription.TextSize = new System.Drawing.Size(0, 0);
            this.lciUpdateProxyDescription.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblScannerSettings;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 1607);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.layoutControlItem1.Size = new System.Drawing.Size(604, 73);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lciPUPs
            // 
            this.lciPUPs.Control = this.cePUPs;
            this.lciPUPs.Location = new System.Drawing.Point(0, 1680);
            this.lciPUPs.Name = "lciPUPs";
            this.lciPUPs.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciPUPs.Size = new System.Drawing.Size(604, 43);
            this.lciPUPs.TextSize = new System.Drawing.Size(0, 0);
            this.lciPUPs.TextVisible = false;
            // 
            // lciPerformance
            // 
            this.lciPerformance.Control = this.luePerformance;
            this.lciPerformance.Location = new System.Drawing.Point(0, 1723);
            this.lciPerformance.Name = "lciPerformance";
            this.lciPerformance.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciPerformance.Size = new System.Drawing.Size(564, 54);
            this.lciPerformance.Text = "System impact:";
            this.lciPerformance.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciOnScanCompletion
            // 
            this.lciOnScanCompletion.Control = this.lueOnScanCompletion;
            this.lciOnScanCompletion.Location = new System.Drawing.Point(0, 1777);
            this.lciOnScanCompletion.Name = "lciOnScanCompletion";
            this.lciOnScanCompletion.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciOnScanCompletion.Size = new System.Drawing.Size(564, 54);
            this.lciOnScanCompletion.Text = "On scan completion:";
            this.lciOnScanCompletion.TextSize = new System.Drawing.Size(155, 19);
            // 
            // lciPerformanceInfo
            // 
            this.lciPerformanceInfo.Control = this.pbPerformance;
            this.lciPerformanceInfo.Location = new System.Drawing.Point(564, 1723);
            this.lciPerformanceInfo.Name = "lciPerformanceInfo";
            this.lciPerformanceInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 10, 10, 10);
            this.lciPerformanceInfo.Size = new System.Drawing.Size(40, 54);
            this.lciPerformanceInfo.TextSize = new System.Drawing.Size(0, 0);
            this.lciPerformanceInfo.TextVisible = false;
            // 
            // lciOnScanCompletionInfo
            // 
            this.lciOnScanCompletionInfo.Control = this.pbOnScanCompletion;
            this.lciOnScanCompletionInfo.Location = new System.Drawing.Point(564, 1777);
            this.lciOnScanCompletionInfo.Name = "lciOnScanCompletionInfo";
            this.lciOnScanCompletionInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 10, 10, 10);
            this.lciOnScanCompletionInfo.Size = new System.Drawing.Size(40, 54);
            this.lciOnScanCompletionInfo.TextSize = new System.Drawing.Size(0, 0);
            this.lciOnScanCompletionInfo.TextVisible = false;
            // 
            // lciUpdateMessage
            // 
            this.lciUpdateMessage.Control = this.lblUpdateMessage;
            this.lciUpdateMessage.Location = new System.Drawing.Point(404, 102);
            this.lciUpdateMessage.Name = "lciUpdateMessage";
            this.lciUpdateMessage.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 17, 10);
            this.lciUpdateMessage.Size = new System.Drawing.Size(200, 54);
            this.lciUpdateMessage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciUpdateMessage.TextSize = new System.Drawing.Size(0, 0);
            this.lciUpdateMessage.TextVisible = false;
            // 
            // lciUpdateButton
            // 
            this.lciUpdateButton.Control = this.bUpdateNow;
            this.lciUpdateButton.Location = new System.Drawing.Point(444, 48);
            this.lciUpdateButton.Name = "lciUpdateButton";
            this.lciUpdateButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciUpdateButton.Size = new System.Drawing.Size(160, 54);
            this.lciUpdateButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciUpdateButton.TextVisible = false;
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.Location = new System.Drawing.Point(0, 51);
            this.emptySpaceItem10.Name = "emptySpaceItem1";
            this.emptySpaceItem10.Size = new System.Drawing.Size(351, 10);
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // GeneralControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControl);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GeneralControl";
            this.Size = new System.Drawing.Size(728, 2217);
            this.xtraScrollableControl.ResumeLayout(false);
            this.xtraScrollableControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcUpdateSettings)).EndInit();
            this.lcUpdateSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbOnScanCompletion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPerformance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueOnScanCompletion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePerformance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePUPs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peProxyAddressHelp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teProxyPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teProxyUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheUseProxy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teProxyAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheEnableDebugLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPasswordTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOnlineUpdateHelp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLogSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbStartUpdateProxyAutomatically.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditKeepBackups.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePortUpdateProxy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBindAddressUpdateProxy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTlsModes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAuthentication.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRecipientMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSenderEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSenderName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLanguages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUpdateFrequency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPasswordExpired.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFeedType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateSettingsHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserInterface)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciApperanceHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPasswordHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChangePasswordButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmailSettingsHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSenderName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSenderEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRecipientMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSmtpAuth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTlsModes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSendTestMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateProxyHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDbHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBackupPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeepBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLogSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBacupPeriodLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPurgeBackupsLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLogSizeLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPasswordTimeoutPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDebugLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdatePopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLabelServerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStartButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBindAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPasswordTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStartUpdateProxy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUseProxy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyAddressHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateProxyDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPUPs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPerformance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOnScanCompletion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPerformanceInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOnScanCompletionInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
