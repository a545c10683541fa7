/*
 * Edits the SMTP settings and the notification recipient for a setup step. LoadData fills the
 * editors from the application configuration and, for the recipient, from the user configuration.
 * Each editor's Leave or change handler writes its value back at once through
 * SaveApplicationConfiguration or SaveUserConfiguration, so there is no separate save step. The
 * test-mail button runs SendTestEMailThreadAction under a WaitDialog, and that action reads the
 * settings from the proxy's configuration, not from the editors. Next registers four notifications
 * for the recipient when both addresses are filled, then hands control to the next-step callback.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using DevExpress.XtraLayout;

using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using BranoMex.Entities.Db.System;
using FenlaVio.Screens.Common;
using FenlaVio.Dialogs;
using BranoMex.Entities.NotificationReportSettings;
using BranoMex.Client;
using ApplicationConfigEntry = BranoMex.Entities.Db.Config.ApplicationConfigEntry;

namespace FenlaVio.Screens.Settings
{
	public class EmailControl
		: Screen
	{

		#region Constants

		/// <summary>
		/// Sixteen spaces appended to the recipient caption, both in the designer and in
		/// LoadLanguage, so the localized caption keeps the same trailing padding.
		/// </summary>
		private const string MAX_WHITE_BETWEEN_CONTROL = "                ";

		#endregion Constants

		/// <summary>
		/// Supplied by the creator and invoked at the end of Next_Click, whether or not
		/// notifications were registered.
		/// </summary>
		private readonly Action _nextStepAction;

		private DevExpress.XtraEditors.GroupControl gcSMTP;
		private FenlaVio.Controls.CustomButton sbSendTestEmail;
		private DevExpress.XtraEditors.TextEdit teRecipientMail;
		private DevExpress.XtraEditors.TextEdit teSenderEmail;
		private DevExpress.XtraEditors.TextEdit teSenderName;
		private DevExpress.XtraEditors.TextEdit tePassword;
		private DevExpress.XtraEditors.TextEdit teUserName;
		private DevExpress.XtraEditors.TextEdit tePort;
		private DevExpress.XtraEditors.TextEdit teServer;
		private DevExpress.XtraEditors.CheckEdit chkAuthentication;
		private DevExpress.XtraEditors.ComboBoxEdit cbTlsModes;
		private DevExpress.XtraLayout.LayoutControl lcEmailSettings;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem lciSenderName;
		private DevExpress.XtraLayout.LayoutControlItem lciSenderEmail;
		private DevExpress.XtraLayout.LayoutControlItem lciRecipientMail;
		private DevExpress.XtraLayout.LayoutControlItem lciPort;
		private DevExpress.XtraLayout.LayoutControlItem lciEnableAuth;
		private DevExpress.XtraLayout.LayoutControlItem lciTlsModes;
		private DevExpress.XtraLayout.LayoutControlItem lciUserName;
		private DevExpress.XtraLayout.LayoutControlItem lciPassword;
		private DevExpress.XtraLayout.LayoutControlItem lciServer;
		private DevExpress.XtraLayout.LayoutControlItem lciTestEmail;
		private DevExpress.XtraEditors.LabelControl lcEmailNotificationHeader;
		private DevExpress.XtraLayout.LayoutControlItem lciEmailHeader;
		private FenlaVio.Controls.CustomButton sbNext;
		private DevExpress.XtraLayout.LayoutControlItem lciNextButton;
		private System.ComponentModel.IContainer components = null;

		#region Construction

		/// <summary>
		/// The controller supplies the GuiContext passed to the base Screen; the callback is stored
		/// after the designer controls exist.
		/// </summary>
		public EmailControl( ScreenController controller, Action nextStepAction)
			: base( controller.GuiContext, controller)
		{
			InitializeComponent();

			_nextStepAction = nextStepAction;
		}

		#endregion Construction

		#region Methods

		/// <summary>
		/// Drops any key that is neither a digit nor a control character, so Backspace and similar
		/// keys still work; this runs alongside the RegEx mask "[0-9]{0,7}" set in
		/// InitializeComponent.
		/// </summary>
		private void Port_KeyPress( object sender, KeyPressEventArgs e)
		{
			if ( !Char.IsDigit( e.KeyChar) && !Char.IsControl( e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Setting Checked and SelectedIndex here raises the change handlers when the value
		/// differs, and they save the value straight back. For example, the designer starts the
		/// checkbox as true, so a stored "False" fires Authentication_CheckedChanged, which saves
		/// "False" and disables the username and password items; a stored "True" fires nothing and
		/// the items stay enabled.
		/// </summary>
		protected override void LoadData()
		{
			Configuration<ApplicationConfigEntry> appConfig = this.GuiContext.Proxy.ApplicationConfiguration;
			Configuration<EnterpriseUserConfigEntry> userConfig = this.GuiContext.Proxy.UserConfiguration;

			teServer.Text = appConfig[ApplicationConfigEntry.Smtp.ServerAddress].Value;
			tePort.Text = appConfig[ApplicationConfigEntry.Smtp.Port].Value;
			teUserName.Text = appConfig[ApplicationConfigEntry.Smtp.UserName].Value;
			tePassword.Text = appConfig[ApplicationConfigEntry.Smtp.Password].Value;
			// Convert.ToBoolean accepts "True" or "False" in any case, the form written by
			// Authentication_CheckedChanged; any other non-null text throws FormatException.
			chkAuthentication.Checked = Convert.ToBoolean( appConfig[ApplicationConfigEntry.Smtp.RequireAuthentication].Value);
			// The stored number is an index into the four items built in LoadLanguage: 0 require,
			// 1 implicit, 2 explicit, 3 without.
			cbTlsModes.SelectedIndex = Convert.ToInt32( appConfig[ApplicationConfigEntry.Smtp.TlsMode].Value);
			teSenderEmail.Text = appConfig[ApplicationConfigEntry.Smtp.FromEmailAddress].Value;
			teSenderName.Text = appConfig[ApplicationConfigEntry.Smtp.FromDisplayName].Value;
			// The recipient comes from the user configuration, unlike every other field on this
			// screen.
			teRecipientMail.Text = userConfig[ EnterpriseUserConfigEntry.System.EMail].Value;

			this.lcEmailSettings.Refresh();
		}

		protected override void LoadLanguage()
		{
			this.lcEmailNotificationHeader.Text = this.GuiContext.Tools.GetString( Localization.EmailControl.EmailNotificationsHeader);
			this.gcSMTP.Text = this.GuiContext.Tools.GetString( Localization.EmailControl.Smtp);
			this.lciServer.Text = this.GuiContext.Tools.GetString( Localization.EmailControl.Server);
			this.lciPort.Text = this.GuiContext.Tools.GetString( Localization.EmailControl.Port);
			this.chkAuthentication.Text = this.GuiContext.Tools.GetString( Localization.EmailControl.Authentication);
			this.lciTlsModes.Text = this.GuiContext.Tools.GetString( Localization.EmailControl.SSLMode);
			this.lciUserName.Text = this.GuiContext.Tools.GetString( Localization.EmailControl.Username);
			this.lciPassword.Text = this.GuiContext.Tools.GetString( Localization.EmailControl.Password);
			this.lciSenderName.Text = this.GuiContext.Tools.GetString( Localization.EmailControl.SenderName);
			this.lciSenderEmail.Text = this.GuiContext.Tools.GetString( Localization.EmailControl.SenderEmail);
			// The same padding as the designer caption, so the localized text lines up the same
			// way.
			this.lciRecipientMail.Text = this.GuiContext.Tools.GetString( Localization.EmailControl.SendNotificationsTo) + MAX_WHITE_BETWEEN_CONTROL;
			this.sbSendTestEmail.Text = this.GuiContext.Tools.GetString( Localization.EmailControl.SendTestEmail);

			// BeginUpdate and EndUpdate batch the item changes; the finally block ensures
			// EndUpdate runs even if a lookup throws.
			this.cbTlsModes.Properties.Items.BeginUpdate();
			try
			{
				// Clearing first keeps repeated calls from duplicating items; the order of the Add
				// calls defines the index stored as TlsMode.
				this.cbTlsModes.Properties.Items.Clear();
				this.cbTlsModes.Properties.Items.Add( this.GuiContext.Tools.GetString( Localization.EmailControl.TlsRequire));
				this.cbTlsModes.Properties.Items.Add( this.GuiContext.Tools.GetString( Localization.EmailControl.TlsImplicit));
				this.cbTlsModes.Properties.Items.Add( this.GuiContext.Tools.GetString( Localization.EmailControl.TlsExplicit));
				this.cbTlsModes.Properties.Items.Add( this.GuiContext.Tools.GetString( Localization.EmailControl.TlsWithout));
			}
			finally
			{
				this.cbTlsModes.Properties.Items.EndUpdate();
			}

			this.sbNext.Text = this.GuiContext.Tools.GetString( Localization.Common.NextCaption);
			Root.CustomizationFormText = this.GuiContext.Tools.GetString( Localization.EmailControl.Root);
		}

		#endregion Methods


		#region Event Handlers (Smtp Settings)

		/// <summary>
		/// Each Leave handler saves on every focus loss, even when the text is unchanged.
		/// </summary>
		private void Server_Leave( object sender, EventArgs e)
		{
			this.SaveApplicationConfiguration( ApplicationConfigEntry.Smtp.ServerAddress, this.teServer.Text);
		}

		private void Port_Leave( object sender, EventArgs e)
		{
			// Saved as raw text, so an empty field is stored as an empty string.
			this.SaveApplicationConfiguration( ApplicationConfigEntry.Smtp.Port, this.tePort.Text);
		}

		#endregion Event Handlers (Smtp Settings)


		#region Event Handlers (Authentication Settings)

		private void Username_Leave( object sender, EventArgs e)
		{
			this.SaveApplicationConfiguration( ApplicationConfigEntry.Smtp.UserName, this.teUserName.Text);
		}

		private void Password_Leave( object sender, EventArgs e)
		{
			// Saves the typed text; the PasswordChar setting only changes what is displayed.
			this.SaveApplicationConfiguration( ApplicationConfigEntry.Smtp.Password, this.tePassword.Text);
		}

		#endregion Event Handlers (Authentication Settings)

		#region Event Handlers (Sender and Recipient Settings)

		private void SenderName_Leave( object sender, EventArgs e)
		{
			this.SaveApplicationConfiguration( ApplicationConfigEntry.Smtp.FromDisplayName, this.teSenderName.Text);
		}

		private void SenderEmail_Leave( object sender, EventArgs e)
		{
			this.SaveApplicationConfiguration( ApplicationConfigEntry.Smtp.FromEmailAddress, this.teSenderEmail.Text);
		}

		private void SendNotificationsTo_Leave( object sender, EventArgs e)
		{
			// Goes to the user configuration, which is where SendTestEMailThreadAction reads the
			// recipient from.
			this.SaveUserConfiguration( EnterpriseUserConfigEntry.System.EMail, this.teRecipientMail.Text);
		}

		private void SendTestEmail_Click( object sender, EventArgs e)
		{
			// The send work runs as the WaitDialog's action, with
			// EmailHelper.GetEmailSendingErrorMessage handed to the dialog alongside it.
			WaitDialog.Show( Localization.Common.PleaseWait, SendTestEMailThreadAction, this.GuiContext, true, EmailHelper.GetEmailSendingErrorMessage);
		}

		/// <summary>
		/// Sends using the proxy's current application configuration and the recipient stored in
		/// user configuration, not the text in the editors. ShowInfo is reached only if Execute
		/// returns without throwing.
		/// </summary>
		private void SendTestEMailThreadAction( ManualResetEvent handle)
		{
			Configuration<ApplicationConfigEntry> appConfig = this.GuiContext.Proxy.ApplicationConfiguration;
			string receiptAddress = this.GuiContext.Proxy.UserConfiguration[EnterpriseUserConfigEntry.System.EMail].Value;
			this.GuiContext.Proxy.Executor.Execute( a => a.SendTestMail( appConfig, receiptAddress));

			this.GuiContext.ShowInfo( Localization.Common.MessageSent);
		}

		#endregion Event Handlers (Sender and Recipient Settings)

		/// <summary>
		/// bool.ToString gives "True" or "False", which Convert.ToBoolean in LoadData reads back;
		/// unchecking also disables the username and password items.
		/// </summary>
		private void Authentication_CheckedChanged( object sender, EventArgs e)
		{
			this.SaveApplicationConfiguration( ApplicationConfigEntry.Smtp.RequireAuthentication, this.chkAuthentication.Checked.ToString());
			lciUserName.Enabled = chkAuthentication.Checked;
			lciPassword.Enabled = chkAuthentication.Checked;
		}

		private void Modes_SelectedIndexChanged( object sender, EventArgs e)
		{
			// Stored as the index text, for example "2" for the explicit mode, which
			// Convert.ToInt32 in LoadData turns back into an index.
			this.SaveApplicationConfiguration( ApplicationConfigEntry.Smtp.TlsMode, cbTlsModes.SelectedIndex.ToString());
		}

		/// <summary>
		/// Registers notifications only when the sender contains a non-whitespace character and the
		/// recipient is non-empty. Each of the four follows the same steps: build the report object
		/// with the recipient as DeliveryTarget, serialize it to XML, copy its NotificationType
		/// onto a Notification entity, and add it through the executor.
		/// </summary>
		private void Next_Click( object sender, EventArgs e)
		{
			if ( !string.IsNullOrWhiteSpace( teSenderEmail.Text) && !string.IsNullOrEmpty( teRecipientMail.Text))
			{
				var infectionAlertNotification = new BranoMex.Entities.Db.System.Notification();
				InfectionAlertNotification infectionAlert = new InfectionAlertNotification { DeliveryTarget = teRecipientMail.Text };
				infectionAlertNotification.SerializedNotification = NotificationSerializer.ToXml( infectionAlert);
				infectionAlertNotification.NotificationType = infectionAlert.NotificationType;

				this.GuiContext.Proxy.Executor.Execute( o => o.AddNotification( infectionAlertNotification));

				var actionAlertNotification = new BranoMex.Entities.Db.System.Notification();
				ActionAlertNotification actionAlert = new ActionAlertNotification { DeliveryTarget = teRecipientMail.Text };
				actionAlertNotification.SerializedNotification = NotificationSerializer.ToXml( actionAlert);
				actionAlertNotification.NotificationType = actionAlert.NotificationType;

				this.GuiContext.Proxy.Executor.Execute( o => o.AddNotification( actionAlertNotification));

				var adminNotification = new BranoMex.Entities.Db.System.Notification();
				// Only the admin report sets a trigger, Weekly; the other three keep their
				// defaults.
				AdminReportNotification admin = new AdminReportNotification { DeliveryTarget = teRecipientMail.Text, Trigger = NotificationReportTrigger.Weekly };
				adminNotification.SerializedNotification = NotificationSerializer.ToXml( admin);
				adminNotification.NotificationType = admin.NotificationType;

				this.GuiContext.Proxy.Executor.Execute( o => o.AddNotification( adminNotification));

				var managementNotification = new BranoMex.Entities.Db.System.Notification();
				ManagementReportNotification management = new ManagementReportNotification { DeliveryTarget = teRecipientMail.Text };
				managementNotification.SerializedNotification = NotificationSerializer.ToXml( management);
				managementNotification.NotificationType = management.NotificationType;

				this.GuiContext.Proxy.Executor.Execute( o => o.AddNotification( managementNotification));
			}

			// Runs whether or not notifications were added, but is not reached if any
			// AddNotification call throws.
			this._nextStepAction.Invoke();
		}

		#region IDisposable Members

		protected override void Dispose( bool disposing)
		{
			// Disposes the designer container only on an explicit dispose; the base class then
			// releases the rest.
			if ( disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing);
		}

		#endregion IDisposable Members

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gcSMTP = new DevExpress.XtraEditors.GroupControl();
			this.lcEmailSettings = new DevExpress.XtraLayout.LayoutControl();
			this.sbNext = new FenlaVio.Controls.CustomButton();
			this.lcEmailNotificationHeader = new DevExpress.XtraEditors.LabelControl();
			this.sbSendTestEmail = new FenlaVio.Controls.CustomButton();
			this.cbTlsModes = new DevExpress.XtraEditors.ComboBoxEdit();
			this.chkAuthentication = new DevExpress.XtraEditors.CheckEdit();
			this.teSenderName = new DevExpress.XtraEditors.TextEdit();
			this.teRecipientMail = new DevExpress.XtraEditors.TextEdit();
			this.teSenderEmail = new DevExpress.XtraEditors.TextEdit();
			this.teServer = new DevExpress.XtraEditors.TextEdit();
			this.tePassword = new DevExpress.XtraEditors.TextEdit();
			this.tePort = new DevExpress.XtraEditors.TextEdit();
			this.teUserName = new DevExpress.XtraEditors.TextEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lciSenderName = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciSenderEmail = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciRecipientMail = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciPort = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciUserName = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciPassword = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciServer = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciTestEmail = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciEmailHeader = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciNextButton = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciEnableAuth = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciTlsModes = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.gcSMTP)).BeginInit();
			this.gcSMTP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lcEmailSettings)).BeginInit();
			this.lcEmailSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbTlsModes.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAuthentication.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.teSenderName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.teRecipientMail.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.teSenderEmail.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.teServer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tePort.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.teUserName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSenderName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSenderEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciRecipientMail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciUserName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciServer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciTestEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciEmailHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciNextButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciEnableAuth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciTlsModes)).BeginInit();
			this.SuspendLayout();
			// 
			// gcSMTP
			// 
			this.gcSMTP.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gcSMTP.Controls.Add(this.lcEmailSettings);
			this.gcSMTP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gcSMTP.Location = new System.Drawing.Point(0, 0);
			this.gcSMTP.Name = "gcSMTP";
			this.gcSMTP.ShowCaption = false;
			this.gcSMTP.Size = new System.Drawing.Size(862, 800);
			this.gcSMTP.TabIndex = 0;
			this.gcSMTP.Text = "Smtp";
			// 
			// lcEmailSettings
			// 
			this.lcEmailSettings.AllowCustomization = false;
			this.lcEmailSettings.Controls.Add(this.sbNext);
			this.lcEmailSettings.Controls.Add(this.lcEmailNotificationHeader);
			this.lcEmailSettings.Controls.Add(this.sbSendTestEmail);
			this.lcEmailSettings.Controls.Add(this.cbTlsModes);
			this.lcEmailSettings.Controls.Add(this.chkAuthentication);
			this.lcEmailSettings.Controls.Add(this.teSenderName);
			this.lcEmailSettings.Controls.Add(this.teRecipientMail);
			this.lcEmailSettings.Controls.Add(this.teSenderEmail);
			this.lcEmailSettings.Controls.Add(this.teServer);
			this.lcEmailSettings.Controls.Add(this.tePassword);
			this.lcEmailSettings.Controls.Add(this.tePort);
			this.lcEmailSettings.Controls.Add(this.teUserName);
			this.lcEmailSettings.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Bold);
			this.lcEmailSettings.Location = new System.Drawing.Point(41, 27);
			this.lcEmailSettings.Name = "lcEmailSettings";
			this.lcEmailSettings.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(490, 171, 489, 613);
			this.lcEmailSettings.Root = this.Root;
			this.lcEmailSettings.Size = new System.Drawing.Size(602, 633);
			this.lcEmailSettings.TabIndex = 36;
			this.lcEmailSettings.Text = "layoutControl1";
			// 
			// sbNext
			// 
			this.sbNext.Appearance.ForeColor = System.Drawing.Color.White;
			this.sbNext.Appearance.Options.UseForeColor = true;
			this.sbNext.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
			this.sbNext.AppearanceDisabled.Options.UseForeColor = true;
			this.sbNext.AppearanceHovered.ForeColor = System.Drawing.Color.White;
			this.sbNext.AppearanceHovered.Options.UseForeColor = true;
			this.sbNext.AppearancePressed.ForeColor = System.Drawing.Color.White;
			this.sbNext.AppearancePressed.Options.UseForeColor = true;
			this.sbNext.Location = new System.Drawing.Point(439, 563);
			this.sbNext.MaximumSize = new System.Drawing.Size(130, 0);
			this.sbNext.MinimumSize = new System.Drawing.Size(110, 34);
			this.sbNext.Name = "sbNext";
			this.sbNext.Size = new System.Drawing.Size(130, 34);
			this.sbNext.StyleController = this.lcEmailSettings;
			this.sbNext.TabIndex = 38;
			this.sbNext.Text = "Next";
			this.sbNext.Click += new System.EventHandler(this.Next_Click);
			// 
			// lcEmailNotificationHeader
			// 
			this.lcEmailNotificationHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
			this.lcEmailNotificationHeader.Appearance.Options.UseFont = true;
			this.lcEmailNotificationHeader.Location = new System.Drawing.Point(33, 35);
			this.lcEmailNotificationHeader.Name = "lcEmailNotificationHeader";
			this.lcEmailNotificationHeader.Size = new System.Drawing.Size(196, 23);
			this.lcEmailNotificationHeader.StyleController = this.lcEmailSettings;
			this.lcEmailNotificationHeader.TabIndex = 37;
			this.lcEmailNotificationHeader.Text = "Email notification settings";
			// 
			// sbSendTestEmail
			// 
			this.sbSendTestEmail.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
			this.sbSendTestEmail.Location = new System.Drawing.Point(289, 563);
			this.sbSendTestEmail.MaximumSize = new System.Drawing.Size(130, 0);
			this.sbSendTestEmail.MinimumSize = new System.Drawing.Size(110, 34);
			this.sbSendTestEmail.Name = "sbSendTestEmail";
			this.sbSendTestEmail.Size = new System.Drawing.Size(130, 34);
			this.sbSendTestEmail.StyleController = this.lcEmailSettings;
			this.sbSendTestEmail.TabIndex = 10;
			this.sbSendTestEmail.Text = "Test email";
			this.sbSendTestEmail.Click += new System.EventHandler(this.SendTestEmail_Click);
			// 
			// cbTlsModes
			// 
			this.cbTlsModes.CausesValidation = false;
			this.cbTlsModes.Location = new System.Drawing.Point(219, 353);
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
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions tlsModesEditorButtonImageOptions = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			tlsModesEditorButtonImageOptions.Image = global::FenlaVio.Properties.Resources.comboboxButton;
			this.cbTlsModes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( tlsModesEditorButtonImageOptions, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
			this.cbTlsModes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbTlsModes.Size = new System.Drawing.Size(350, 34);
			this.cbTlsModes.StyleController = this.lcEmailSettings;
			this.cbTlsModes.TabIndex = 35;
			this.cbTlsModes.SelectedIndexChanged += new System.EventHandler(this.Modes_SelectedIndexChanged);
			// 
			// chkAuthentication
			// 
			this.chkAuthentication.EditValue = true;
			this.chkAuthentication.Location = new System.Drawing.Point(33, 412);
			this.chkAuthentication.Name = "chkAuthentication";
			this.chkAuthentication.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.chkAuthentication.Properties.Appearance.Options.UseFont = true;
			this.chkAuthentication.Properties.Caption = "Smtp Authentication:";
			this.chkAuthentication.Size = new System.Drawing.Size(536, 23);
			this.chkAuthentication.StyleController = this.lcEmailSettings;
			this.chkAuthentication.TabIndex = 34;
			this.chkAuthentication.CheckedChanged += new System.EventHandler(this.Authentication_CheckedChanged);
			// 
			// teSenderName
			// 
			this.teSenderName.Location = new System.Drawing.Point(219, 83);
			this.teSenderName.MinimumSize = new System.Drawing.Size(0, 34);
			this.teSenderName.Name = "teSenderName";
			this.teSenderName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.teSenderName.Properties.Appearance.Options.UseFont = true;
			this.teSenderName.Size = new System.Drawing.Size(350, 34);
			this.teSenderName.StyleController = this.lcEmailSettings;
			this.teSenderName.TabIndex = 5;
			this.teSenderName.Leave += new System.EventHandler(this.SenderName_Leave);
			// 
			// teRecipientMail
			// 
			this.teRecipientMail.Location = new System.Drawing.Point(219, 191);
			this.teRecipientMail.MinimumSize = new System.Drawing.Size(0, 34);
			this.teRecipientMail.Name = "teRecipientMail";
			this.teRecipientMail.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.teRecipientMail.Properties.Appearance.Options.UseFont = true;
			this.teRecipientMail.Size = new System.Drawing.Size(350, 34);
			this.teRecipientMail.StyleController = this.lcEmailSettings;
			this.teRecipientMail.TabIndex = 9;
			this.teRecipientMail.Leave += new System.EventHandler(this.SendNotificationsTo_Leave);
			// 
			// teSenderEmail
			// 
			this.teSenderEmail.Location = new System.Drawing.Point(219, 137);
			this.teSenderEmail.MinimumSize = new System.Drawing.Size(0, 34);
			this.teSenderEmail.Name = "teSenderEmail";
			this.teSenderEmail.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.teSenderEmail.Properties.Appearance.Options.UseFont = true;
			this.teSenderEmail.Size = new System.Drawing.Size(350, 34);
			this.teSenderEmail.StyleController = this.lcEmailSettings;
			this.teSenderEmail.TabIndex = 6;
			this.teSenderEmail.Leave += new System.EventHandler(this.SenderEmail_Leave);
			// 
			// teServer
			// 
			this.teServer.Location = new System.Drawing.Point(219, 245);
			this.teServer.MinimumSize = new System.Drawing.Size(0, 34);
			this.teServer.Name = "teServer";
			this.teServer.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.teServer.Properties.Appearance.Options.UseFont = true;
			this.teServer.Size = new System.Drawing.Size(350, 34);
			this.teServer.StyleController = this.lcEmailSettings;
			this.teServer.TabIndex = 1;
			this.teServer.Leave += new System.EventHandler(this.Server_Leave);
			// 
			// tePassword
			// 
			this.tePassword.Location = new System.Drawing.Point(219, 509);
			this.tePassword.MinimumSize = new System.Drawing.Size(0, 34);
			this.tePassword.Name = "tePassword";
			this.tePassword.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.tePassword.Properties.Appearance.Options.UseFont = true;
			this.tePassword.Properties.PasswordChar = '*';
			this.tePassword.Size = new System.Drawing.Size(350, 34);
			this.tePassword.StyleController = this.lcEmailSettings;
			this.tePassword.TabIndex = 4;
			this.tePassword.Leave += new System.EventHandler(this.Password_Leave);
			// 
			// tePort
			// 
			this.tePort.Location = new System.Drawing.Point(219, 299);
			this.tePort.MinimumSize = new System.Drawing.Size(0, 34);
			this.tePort.Name = "tePort";
			this.tePort.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.tePort.Properties.Appearance.Options.UseFont = true;
			this.tePort.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tePort.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tePort.Properties.Mask.BeepOnError = true;
			this.tePort.Properties.Mask.EditMask = "[0-9]{0,7}";
			this.tePort.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.tePort.Size = new System.Drawing.Size(350, 34);
			this.tePort.StyleController = this.lcEmailSettings;
			this.tePort.TabIndex = 2;
			this.tePort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Port_KeyPress);
			this.tePort.Leave += new System.EventHandler(this.Port_Leave);
			// 
			// teUserName
			// 
			this.teUserName.Location = new System.Drawing.Point(219, 455);
			this.teUserName.MinimumSize = new System.Drawing.Size(0, 34);
			this.teUserName.Name = "teUserName";
			this.teUserName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.teUserName.Properties.Appearance.Options.UseFont = true;
			this.teUserName.Size = new System.Drawing.Size(350, 34);
			this.teUserName.StyleController = this.lcEmailSettings;
			this.teUserName.TabIndex = 3;
			this.teUserName.Leave += new System.EventHandler(this.Username_Leave);
			// 
			// Root
			// 
			this.Root.CustomizationFormText = "Root";
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciSenderName,
            this.lciSenderEmail,
            this.lciRecipientMail,
            this.lciPort,
            this.lciUserName,
            this.lciPassword,
            this.lciServer,
            this.lciTestEmail,
            this.lciEmailHeader,
            this.lciNextButton,
            this.lciTlsModes,
            this.lciEnableAuth});
			this.Root.Location = new System.Drawing.Point(0, 0);
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
			this.Root.Size = new System.Drawing.Size(602, 633);
			this.Root.TextVisible = false;
			// 
			// lciSenderName
			// 
			this.lciSenderName.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.lciSenderName.AppearanceItemCaption.Options.UseFont = true;
			this.lciSenderName.Control = this.teSenderName;
			this.lciSenderName.CustomizationFormText = "Sender`s name";
			this.lciSenderName.Location = new System.Drawing.Point(0, 53);
			this.lciSenderName.Name = "lciSenderName";
			this.lciSenderName.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciSenderName.Size = new System.Drawing.Size(556, 54);
			this.lciSenderName.Text = "Sender`s name:";
			this.lciSenderName.TextSize = new System.Drawing.Size(183, 19);
			// 
			// lciSenderEmail
			// 
			this.lciSenderEmail.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.lciSenderEmail.AppearanceItemCaption.Options.UseFont = true;
			this.lciSenderEmail.Control = this.teSenderEmail;
			this.lciSenderEmail.CustomizationFormText = "Sender`s address";
			this.lciSenderEmail.Location = new System.Drawing.Point(0, 107);
			this.lciSenderEmail.Name = "lciSenderEmail";
			this.lciSenderEmail.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciSenderEmail.Size = new System.Drawing.Size(556, 54);
			this.lciSenderEmail.Text = "Sender`s address:";
			this.lciSenderEmail.TextSize = new System.Drawing.Size(183, 19);
			// 
			// lciRecipientMail
			// 
			this.lciRecipientMail.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.lciRecipientMail.AppearanceItemCaption.Options.UseFont = true;
			this.lciRecipientMail.Control = this.teRecipientMail;
			this.lciRecipientMail.CustomizationFormText = "Recipient`s address:";
			this.lciRecipientMail.Location = new System.Drawing.Point(0, 161);
			this.lciRecipientMail.Name = "lciRecipientMail";
			this.lciRecipientMail.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciRecipientMail.Size = new System.Drawing.Size(556, 54);
			this.lciRecipientMail.Text = "Recipient`s address:" + MAX_WHITE_BETWEEN_CONTROL;
			this.lciRecipientMail.TextSize = new System.Drawing.Size(183, 19);
			// 
			// lciPort
			// 
			this.lciPort.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.lciPort.AppearanceItemCaption.Options.UseFont = true;
			this.lciPort.Control = this.tePort;
			this.lciPort.CustomizationFormText = "Port:";
			this.lciPort.Location = new System.Drawing.Point(0, 269);
			this.lciPort.Name = "lciPort";
			this.lciPort.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciPort.Size = new System.Drawing.Size(556, 54);
			this.lciPort.Text = "Port:";
			this.lciPort.TextSize = new System.Drawing.Size(183, 19);
			// 
			// lciUserName
			// 
			this.lciUserName.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.lciUserName.AppearanceItemCaption.Options.UseFont = true;
			this.lciUserName.Control = this.teUserName;
			this.lciUserName.CustomizationFormText = "Username:";
			this.lciUserName.Location = new System.Drawing.Point(0, 425);
			this.lciUserName.Name = "lciUserName";
			this.lciUserName.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciUserName.Size = new System.Drawing.Size(556, 54);
			this.lciUserName.Text = "Username:";
			this.lciUserName.TextSize = new System.Drawing.Size(183, 19);
			// 
			// lciPassword
			// 
			this.lciPassword.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.lciPassword.AppearanceItemCaption.Options.UseFont = true;
			this.lciPassword.Control = this.tePassword;
			this.lciPassword.CustomizationFormText = "Password:";
			this.lciPassword.Location = new System.Drawing.Point(0, 479);
			this.lciPassword.Name = "lciPassword";
			this.lciPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciPassword.Size = new System.Drawing.Size(556, 54);
			this.lciPassword.Text = "Password:";
			this.lciPassword.TextSize = new System.Drawing.Size(183, 19);
			// 
			// lciServer
			// 
			this.lciServer.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.lciServer.AppearanceItemCaption.Options.UseFont = true;
			this.lciServer.Control = this.teServer;
			this.lciServer.CustomizationFormText = "Smtp server:";
			this.lciServer.Location = new System.Drawing.Point(0, 215);
			this.lciServer.Name = "lciServer";
			this.lciServer.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciServer.Size = new System.Drawing.Size(556, 54);
			this.lciServer.Text = "Smtp server:";
			this.lciServer.TextSize = new System.Drawing.Size(183, 19);
			// 
			// lciTestEmail
			// 
			this.lciTestEmail.Control = this.sbSendTestEmail;
			this.lciTestEmail.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lciTestEmail.CustomizationFormText = "lciTestEmail";
			this.lciTestEmail.Location = new System.Drawing.Point(0, 533);
			this.lciTestEmail.Name = "lciTestEmail";
			this.lciTestEmail.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciTestEmail.Size = new System.Drawing.Size(406, 57);
			this.lciTestEmail.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciTestEmail.TextSize = new System.Drawing.Size(0, 0);
			this.lciTestEmail.TextVisible = false;
			// 
			// lciEmailHeader
			// 
			this.lciEmailHeader.Control = this.lcEmailNotificationHeader;
			this.lciEmailHeader.Location = new System.Drawing.Point(0, 0);
			this.lciEmailHeader.Name = "lciEmailHeader";
			this.lciEmailHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 15);
			this.lciEmailHeader.Size = new System.Drawing.Size(556, 53);
			this.lciEmailHeader.TextSize = new System.Drawing.Size(0, 0);
			this.lciEmailHeader.TextVisible = false;
			// 
			// lciNextButton
			// 
			this.lciNextButton.Control = this.sbNext;
			this.lciNextButton.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lciNextButton.Location = new System.Drawing.Point(406, 533);
			this.lciNextButton.Name = "lciNextButton";
			this.lciNextButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciNextButton.Size = new System.Drawing.Size(150, 57);
			this.lciNextButton.TextSize = new System.Drawing.Size(0, 0);
			this.lciNextButton.TextVisible = false;
			// 
			// lciEnableAuth
			// 
			this.lciEnableAuth.Control = this.chkAuthentication;
			this.lciEnableAuth.CustomizationFormText = "lciEnableAuth";
			this.lciEnableAuth.Location = new System.Drawing.Point(0, 377);
			this.lciEnableAuth.Name = "lciEnableAuth";
			this.lciEnableAuth.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
			this.lciEnableAuth.Size = new System.Drawing.Size(556, 48);
			this.lciEnableAuth.TextSize = new System.Drawing.Size(0, 0);
			this.lciEnableAuth.TextVisible = false;
			// 
			// lciTlsModes
			// 
			this.lciTlsModes.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.lciTlsModes.AppearanceItemCaption.Options.UseFont = true;
			this.lciTlsModes.Control = this.cbTlsModes;
			this.lciTlsModes.CustomizationFormText = "lciTlsModes";
			this.lciTlsModes.Location = new System.Drawing.Point(0, 323);
			this.lciTlsModes.Name = "lciTlsModes";
			this.lciTlsModes.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.lciTlsModes.Size = new System.Drawing.Size(556, 54);
			this.lciTlsModes.Text = "SSL mode:";
			this.lciTlsModes.TextSize = new System.Drawing.Size(183, 19);
			// 
			// EmailControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.White;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gcSMTP);
			this.Name = "EmailControl";
			this.Size = new System.Drawing.Size(862, 800);
			((System.ComponentModel.ISupportInitialize)(this.gcSMTP)).EndInit();
			this.gcSMTP.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lcEmailSettings)).EndInit();
			this.lcEmailSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbTlsModes.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAuthentication.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teSenderName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teRecipientMail.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teSenderEmail.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teServer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tePort.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teUserName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSenderName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSenderEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciRecipientMail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciUserName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciServer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciTestEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciEmailHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciNextButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciEnableAuth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciTlsModes)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

	}
}
