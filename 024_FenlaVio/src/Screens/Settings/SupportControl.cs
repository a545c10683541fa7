/*
 * Builds a scrollable support screen that shows the application version, the number of computers
 * returned by a service call, a license file link, the vendor name and addresses read from the
 * skin, and email and support links. The constructor builds the labels through InitializeComponent
 * and then attaches click handlers that pass each link to GuiContext.ProcessStart. LoadData fills
 * the version and the computer count, and LoadLanguage fills the captions and the skin-driven
 * texts. LoadLanguage also shows the second address block only when the skin supplies both a name
 * and an address for it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.XtraLayout.Utils;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.UrlProviders;
using BranoMex.Localization;
using FenlaVio.Screens.Common;

namespace FenlaVio.Screens.Settings
{
    public class SupportControl : Screen
    {
        /// <summary>
        /// Layout control that hosts every label on this screen, with lcgDatabaseSettings as its
        /// root group.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl lcDatabaseSettings;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDatabaseSettings;
        private DevExpress.XtraEditors.LabelControl lcLordemexHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciLordemexHeader;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl;
        private DevExpress.XtraEditors.LabelControl lcLicenseHeader;
        private DevExpress.XtraEditors.LabelControl lcName;
        private DevExpress.XtraEditors.LabelControl lcAssistentHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciLicenseHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciAddressHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciAssistentHeader;
        private DevExpress.XtraEditors.LabelControl lcVerion;
        private DevExpress.XtraLayout.LayoutControlItem lciVersion;
        private DevExpress.XtraEditors.LabelControl lcClients;
        private DevExpress.XtraLayout.LayoutControlItem lciManagedClients;
        private DevExpress.XtraEditors.LabelControl lcLicenseAgreement;
        private DevExpress.XtraEditors.LabelControl lcAddress;
        private DevExpress.XtraLayout.LayoutControlItem lciLicenseText;
        private DevExpress.XtraLayout.LayoutControlItem lciMainAddress;
        private DevExpress.XtraEditors.LabelControl lcSupport;
        private DevExpress.XtraEditors.LabelControl lcEmail;
        private DevExpress.XtraLayout.LayoutControlItem lciEmailUrl;
        private DevExpress.XtraLayout.LayoutControlItem lciForumUrl;
        private DevExpress.XtraEditors.LabelControl lcLicense;
        private DevExpress.XtraLayout.LayoutControlItem lciLicenseLink;
        private DevExpress.XtraEditors.LabelControl lcSecondAddress;
        private DevExpress.XtraEditors.LabelControl lcSecondName;
        /// <summary>
        /// This item and lciSecondAddress are shown or hidden together by LoadLanguage.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem lciSecondAddressHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciSecondAddress;
        private System.ComponentModel.IContainer components = null;

        public SupportControl(ScreenController controller) : base(controller.GuiContext, controller)
        {
            // This must run first, because the handlers below dereference label fields that it
            // creates.
            InitializeComponent();
            SetScrollHelper(new Gui.Controls.DataTypes.ScrollHelper(xtraScrollableControl, 3));

            // Created once with the culture current at construction, and captured by the home and
            // support handlers below.
            var urlProvider = new ActionUrlProvider(GuiContext.Tools.Culture);
            // The clicked link text is resolved through
            // Paths.CombineWithCurrentDomainBaseDirectory, so "license_en.rtf" is looked up
            // relative to the application base directory.
            lcLicense.HyperlinkClick += (sender, e) => GuiContext.ProcessStart(Paths.CombineWithCurrentDomainBaseDirectory(e.Link), Localization.SupportControl.UnregisteredRtf);
            // Prefixes the address, so "a@b" is opened as "mailto:a@b".
            lcEmail.HyperlinkClick += (sender, e) => GuiContext.ProcessStart(string.Format("mailto:{0}", e.Link), Localization.SupportControl.UnregisteredEmail);
            lcAddress.HyperlinkClick += (sender, e) => GuiContext.ProcessStart(e.Link, null);
            // The link target in the label text is ignored; the URL always comes from the
            // provider's Home action.
            lcSecondAddress.HyperlinkClick += (sender,e) => GuiContext.ProcessStart(urlProvider.GetUrl(BranoMex.Contracts.UrlActions.Home), null);
            lcSupport.HyperlinkClick += (sender, e) => GuiContext.ProcessStart(urlProvider.GetUrl(BranoMex.Contracts.UrlActions.Support), null);
        }

        protected override void LoadData()
        {
            lcVerion.Text = ApplicationInfo.Version.ToString();
            // Calls the service through the proxy executor on each LoadData and displays only the
            // Count of the returned computers.
            lcClients.Text = GuiContext.Proxy.Executor.Execute(s => s.GetComputers(null)).Count.ToString();
        }

        protected override void LoadLanguage()
        {
            lcLordemexHeader.Text = GuiContext.LORDEMEXName;
            lciVersion.Text = GuiContext.Tools.GetString(Localization.SupportControl.Version);
            lciManagedClients.Text = GuiContext.Tools.GetString(Localization.SupportControl.ManagedClients);
            lcLicenseHeader.Text = GuiContext.Tools.GetString(Localization.SupportControl.LicenseHeader);
            lciLicenseText.Text = GuiContext.Tools.GetString(Localization.SupportControl.LicenseAgreement);
            lcAssistentHeader.Text = GuiContext.Tools.GetString(Localization.SupportControl.AssistanceHeader);
            lcSupport.Text = GuiContext.Tools.GetString(Localization.SupportControl.SupportForum).CreateLabelControlLink();

            // Each GetString call below gets a skin key and a fallback value.
            var skin = ServiceContainer.Default.GetService<ISkin>();
            lcLicense.Text = "license_en.rtf".CreateLabelControlLink();
            lcName.Text = skin.GetString("fullname", "Vendor Ltd");
            // "[eol]" markers become line breaks, and the home link goes on its own final line;
            // for example, "A[eol]B" yields "A", "B", then the link.
            lcAddress.Text = skin.GetString("address", "1 Sample Street[eol]Sampletown 0000[eol]Samplecountry").Replace("[eol]", Environment.NewLine) +
                             Environment.NewLine + skin.GetString("home", "www.vendor.example").CreateLabelControlLink();
            // The localized SendEmail string is passed to CreateLabelControlLink together with the
            // address.
            lcEmail.Text = skin.GetString("email", "support@vendor.example").CreateLabelControlLink(GuiContext.Tools.GetString(Localization.SupportControl.SendEmail));

            var secondaryName = skin.GetString("second-fullname", "");
            var secondAddress = skin.GetString("second-address", "").Replace("[eol]", Environment.NewLine);
            // Both values must contain non-whitespace characters. An address of only "[eol]"
            // becomes a bare newline, which counts as blank and hides the block.
            if(!string.IsNullOrWhiteSpace(secondaryName) && !string.IsNullOrWhiteSpace(secondAddress))
            {
                lciSecondAddress.Visibility = LayoutVisibility.Always;
                lciSecondAddressHeader.Visibility = LayoutVisibility.Always;
                lcSecondName.Text = secondaryName;
                // "second-home" falls back to an empty string, yet a link is still appended to the
                // address.
                lcSecondAddress.Text = secondAddress + Environment.NewLine + skin.GetString("second-home", "").CreateLabelControlLink(); 
            }
            else
            {
                // Never removes both items from the layout, so the main address items keep the
                // row.
                lciSecondAddress.Visibility = LayoutVisibility.Never;
                lciSecondAddressHeader.Visibility = LayoutVisibility.Never;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The label texts set here are overwritten at run time by LoadData and
        /// LoadLanguage, and lcLordemexHeader and lcName get text only there.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraScrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lcDatabaseSettings = new DevExpress.XtraLayout.LayoutControl();
            this.lcSecondAddress = new DevExpress.XtraEditors.LabelControl();
            this.lcSecondName = new DevExpress.XtraEditors.LabelControl();
            this.lcLicense = new DevExpress.XtraEditors.LabelControl();
            this.lcSupport = new DevExpress.XtraEditors.LabelControl();
            this.lcEmail = new DevExpress.XtraEditors.LabelControl();
            this.lcVerion = new DevExpress.XtraEditors.LabelControl();
            this.lcLordemexHeader = new DevExpress.XtraEditors.LabelControl();
            this.lcLicenseHeader = new DevExpress.XtraEditors.LabelControl();
            this.lcName = new DevExpress.XtraEditors.LabelControl();
            this.lcAssistentHeader = new DevExpress.XtraEditors.LabelControl();
            this.lcClients = new DevExpress.XtraEditors.LabelControl();
            this.lcLicenseAgreement = new DevExpress.XtraEditors.LabelControl();
            this.lcAddress = new DevExpress.XtraEditors.LabelControl();
            this.lcgDatabaseSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciLordemexHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLicenseHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddressHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAssistentHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciVersion = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciManagedClients = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLicenseText = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEmailUrl = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciForumUrl = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLicenseLink = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSecondAddressHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMainAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSecondAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraScrollableControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcDatabaseSettings)).BeginInit();
            this.lcDatabaseSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDatabaseSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLordemexHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLicenseHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddressHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAssistentHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciManagedClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLicenseText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmailUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciForumUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLicenseLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSecondAddressHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMainAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSecondAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraScrollableControl
            // 
            this.xtraScrollableControl.Controls.Add(this.lcDatabaseSettings);
            this.xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl.Name = "xtraScrollableControl";
            this.xtraScrollableControl.Size = new System.Drawing.Size(720, 603);
            this.xtraScrollableControl.TabIndex = 8;
            // 
            // lcDatabaseSettings
            // 
            this.lcDatabaseSettings.AllowCustomization = false;
            this.lcDatabaseSettings.Controls.Add(this.lcSecondAddress);
            this.lcDatabaseSettings.Controls.Add(this.lcSecondName);
            this.lcDatabaseSettings.Controls.Add(this.lcLicense);
            this.lcDatabaseSettings.Controls.Add(this.lcSupport);
            this.lcDatabaseSettings.Controls.Add(this.lcEmail);
            this.lcDatabaseSettings.Controls.Add(this.lcVerion);
            this.lcDatabaseSettings.Controls.Add(this.lcLordemexHeader);
            this.lcDatabaseSettings.Controls.Add(this.lcLicenseHeader);
            this.lcDatabaseSettings.Controls.Add(this.lcName);
            this.lcDatabaseSettings.Controls.Add(this.lcAssistentHeader);
            this.lcDatabaseSettings.Controls.Add(this.lcClients);
            this.lcDatabaseSettings.Controls.Add(this.lcLicenseAgreement);
            this.lcDatabaseSettings.Controls.Add(this.lcAddress);
            this.lcDatabaseSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcDatabaseSettings.Location = new System.Drawing.Point(0, 0);
            this.lcDatabaseSettings.Name = "lcDatabaseSettings";
            this.lcDatabaseSettings.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(885, 137, 470, 647);
            this.lcDatabaseSettings.Padding = new System.Windows.Forms.Padding(23, 23, 20, 23);
            this.lcDatabaseSettings.Root = this.lcgDatabaseSettings;
            this.lcDatabaseSettings.Size = new System.Drawing.Size(720, 603);
            this.lcDatabaseSettings.TabIndex = 7;
            this.lcDatabaseSettings.Text = "layoutControl1";
            // 
            // lcSecondAddress
            // 
            this.lcSecondAddress.AllowHtmlString = true;
            this.lcSecondAddress.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcSecondAddress.Appearance.Options.UseFont = true;
            this.lcSecondAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lcSecondAddress.Cursor = System.Windows.Forms.Cursors.Default;
            this.lcSecondAddress.Location = new System.Drawing.Point(244, 331);
            this.lcSecondAddress.Name = "lcSecondAddress";
            this.lcSecondAddress.Size = new System.Drawing.Size(443, 95);
            this.lcSecondAddress.StyleController = this.lcDatabaseSettings;
            this.lcSecondAddress.TabIndex = 46;
            this.lcSecondAddress.Text = "1 Sample Street\r\nSampletown 0000\r\nSamplecountry\r\n<href=www.vendor.example>www.vendor.example</" +
    "href>";
            // 
            // lcSecondName
            // 
            this.lcSecondName.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcSecondName.Appearance.Options.UseFont = true;
            this.lcSecondName.Location = new System.Drawing.Point(244, 293);
            this.lcSecondName.Name = "lcSecondName";
            this.lcSecondName.Size = new System.Drawing.Size(101, 23);
            this.lcSecondName.StyleController = this.lcDatabaseSettings;
            this.lcSecondName.TabIndex = 45;
            this.lcSecondName.Text = "Company Inc";
            // 
            // lcLicense
            // 
            this.lcLicense.AllowHtmlString = true;
            this.lcLicense.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcLicense.Appearance.Options.UseFont = true;
            this.lcLicense.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lcLicense.Location = new System.Drawing.Point(504, 229);
            this.lcLicense.Name = "lcLicense";
            this.lcLicense.Size = new System.Drawing.Size(79, 19);
            this.lcLicense.StyleController = this.lcDatabaseSettings;
            this.lcLicense.TabIndex = 44;
            this.lcLicense.Text = "<href>license_en.rtf</href>";
            // 
            // lcSupport
            // 
            this.lcSupport.AllowHtmlString = true;
            this.lcSupport.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcSupport.Appearance.Options.UseFont = true;
            this.lcSupport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lcSupport.Location = new System.Drawing.Point(33, 548);
            this.lcSupport.Name = "lcSupport";
            this.lcSupport.Size = new System.Drawing.Size(131, 19);
            this.lcSupport.StyleController = this.lcDatabaseSettings;
            this.lcSupport.TabIndex = 42;
            this.lcSupport.Text = "<href=https://support.vendor.example>support.vendor.example</href>";
            // 
            // lcEmail
            // 
            this.lcEmail.AllowHtmlString = true;
            this.lcEmail.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcEmail.Appearance.Options.UseFont = true;
            this.lcEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lcEmail.Location = new System.Drawing.Point(33, 514);
            this.lcEmail.Name = "lcEmail";
            this.lcEmail.Size = new System.Drawing.Size(141, 19);
            this.lcEmail.StyleController = this.lcDatabaseSettings;
            this.lcEmail.TabIndex = 41;
            this.lcEmail.Text = "<href>support@vendor.example</href>";
            // 
            // lcVerion
            // 
            this.lcVerion.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcVerion.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.lcVerion.Appearance.Options.UseFont = true;
            this.lcVerion.Appearance.Options.UseForeColor = true;
            this.lcVerion.Location = new System.Drawing.Point(156, 78);
            this.lcVerion.Name = "lcVerion";
            this.lcVerion.Size = new System.Drawing.Size(73, 19);
            this.lcVerion.StyleController = this.lcDatabaseSettings;
            this.lcVerion.TabIndex = 39;
            this.lcVerion.Text = "11.7.0.2276";
            // 
            // lcLordemexHeader
            // 
            this.lcLordemexHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcLordemexHeader.Appearance.Options.UseFont = true;
            this.lcLordemexHeader.Location = new System.Drawing.Point(33, 30);
            this.lcLordemexHeader.Name = "lcLordemexHeader";
            this.lcLordemexHeader.Size = new System.Drawing.Size(654, 23);
            this.lcLordemexHeader.StyleController = this.lcDatabaseSettings;
            this.lcLordemexHeader.TabIndex = 38;
            // 
            // lcLicenseHeader
            // 
            this.lcLicenseHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcLicenseHeader.Appearance.Options.UseFont = true;
            this.lcLicenseHeader.Location = new System.Drawing.Point(33, 181);
            this.lcLicenseHeader.Name = "lcLicenseHeader";
            this.lcLicenseHeader.Size = new System.Drawing.Size(55, 23);
            this.lcLicenseHeader.StyleController = this.lcDatabaseSettings;
            this.lcLicenseHeader.TabIndex = 38;
            this.lcLicenseHeader.Text = "License";
            // 
            // lcName
            // 
            this.lcName.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcName.Appearance.Options.UseFont = true;
            this.lcName.Location = new System.Drawing.Point(33, 293);
            this.lcName.Name = "lcName";
            this.lcName.Size = new System.Drawing.Size(191, 23);
            this.lcName.StyleController = this.lcDatabaseSettings;
            this.lcName.TabIndex = 38;
            // 
            // lcAssistentHeader
            // 
            this.lcAssistentHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcAssistentHeader.Appearance.Options.UseFont = true;
            this.lcAssistentHeader.Location = new System.Drawing.Point(33, 466);
            this.lcAssistentHeader.Name = "lcAssistentHeader";
            this.lcAssistentHeader.Size = new System.Drawing.Size(78, 23);
            this.lcAssistentHeader.StyleController = this.lcDatabaseSettings;
            this.lcAssistentHeader.TabIndex = 38;
            this.lcAssistentHeader.Text = "Assistance";
            // 
            // lcClients
            // 
            this.lcClients.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcClients.Appearance.Options.UseFont = true;
            this.lcClients.Location = new System.Drawing.Point(156, 117);
            this.lcClients.Name = "lcClients";
            this.lcClients.Size = new System.Drawing.Size(24, 19);
            this.lcClients.StyleController = this.lcDatabaseSettings;
            this.lcClients.TabIndex = 39;
            this.lcClients.Text = "123";
            // 
            // lcLicenseAgreement
            // 
            this.lcLicenseAgreement.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcLicenseAgreement.Appearance.Options.UseFont = true;
            this.lcLicenseAgreement.Location = new System.Drawing.Point(33, 229);
            this.lcLicenseAgreement.Name = "lcLicenseAgreement";
            this.lcLicenseAgreement.Size = new System.Drawing.Size(451, 19);
            this.lcLicenseAgreement.StyleController = this.lcDatabaseSettings;
            this.lcLicenseAgreement.TabIndex = 39;
            this.lcLicenseAgreement.Text = "Please refer to the license agreement accompanying the software package";
            // 
            // lcAddress
            // 
            this.lcAddress.AllowHtmlString = true;
            this.lcAddress.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcAddress.Appearance.Options.UseFont = true;
            this.lcAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lcAddress.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lcAddress.Location = new System.Drawing.Point(33, 331);
            this.lcAddress.Name = "lcAddress";
            this.lcAddress.Size = new System.Drawing.Size(191, 95);
            this.lcAddress.StyleController = this.lcDatabaseSettings;
            this.lcAddress.TabIndex = 39;
            this.lcAddress.Text = "1 Sample Street\r\nSampletown 0000\r\nSamplecountry\r\n<href=www.vendor.example>www.vendor.example</" +
    "href>";
            // 
            // lcgDatabaseSettings
            // 
            this.lcgDatabaseSettings.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.lcgDatabaseSettings.GroupBordersVisible = false;
            this.lcgDatabaseSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciLordemexHeader,
            this.lciLicenseHeader,
            this.lciAddressHeader,
            this.lciAssistentHeader,
            this.lciVersion,
            this.lciManagedClients,
            this.lciLicenseText,
            this.lciEmailUrl,
            this.lciForumUrl,
            this.lciLicenseLink,
            this.lciSecondAddressHeader,
            this.lciMainAddress,
            this.lciSecondAddress});
            this.lcgDatabaseSettings.Location = new System.Drawing.Point(0, 0);
            this.lcgDatabaseSettings.Name = "Root";
            this.lcgDatabaseSettings.OptionsItemText.TextToControlDistance = 20;
            this.lcgDatabaseSettings.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            this.lcgDatabaseSettings.Size = new System.Drawing.Size(720, 603);
            this.lcgDatabaseSettings.TextVisible = false;
            // 
            // lciLordemexHeader
            // 
            this.lciLordemexHeader.Control = this.lcLordemexHeader;
            this.lciLordemexHeader.Location = new System.Drawing.Point(0, 0);
            this.lciLordemexHeader.Name = "lciLordemexHeader";
            this.lciLordemexHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 15);
            this.lciLordemexHeader.Size = new System.Drawing.Size(674, 48);
            this.lciLordemexHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciLordemexHeader.TextVisible = false;
            // 
            // lciLicenseHeader
            // 
            this.lciLicenseHeader.Control = this.lcLicenseHeader;
            this.lciLicenseHeader.CustomizationFormText = "lciDbHeader";
            this.lciLicenseHeader.Location = new System.Drawing.Point(0, 126);
            this.lciLicenseHeader.Name = "lciLicenseHeader";
            this.lciLicenseHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciLicenseHeader.Size = new System.Drawing.Size(674, 73);
            this.lciLicenseHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciLicenseHeader.TextVisible = false;
            // 
            // lciAddressHeader
            // 
            this.lciAddressHeader.Control = this.lcName;
            this.lciAddressHeader.CustomizationFormText = "lciDbHeader";
            this.lciAddressHeader.Location = new System.Drawing.Point(0, 238);
            this.lciAddressHeader.Name = "lciAddressHeader";
            this.lciAddressHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciAddressHeader.Size = new System.Drawing.Size(211, 73);
            this.lciAddressHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciAddressHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciAddressHeader.TextVisible = false;
            // 
            // lciAssistentHeader
            // 
            this.lciAssistentHeader.Control = this.lcAssistentHeader;
            this.lciAssistentHeader.CustomizationFormText = "lciDbHeader";
            this.lciAssistentHeader.Location = new System.Drawing.Point(0, 411);
            this.lciAssistentHeader.Name = "lciAssistentHeader";
            this.lciAssistentHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciAssistentHeader.Size = new System.Drawing.Size(674, 73);
            this.lciAssistentHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciAssistentHeader.TextVisible = false;
            // 
            // lciVersion
            // 
            this.lciVersion.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lciVersion.AppearanceItemCaption.Options.UseFont = true;
            this.lciVersion.Control = this.lcVerion;
            this.lciVersion.Location = new System.Drawing.Point(0, 48);
            this.lciVersion.Name = "lciVersion";
            this.lciVersion.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciVersion.Size = new System.Drawing.Size(674, 39);
            this.lciVersion.Text = "Version:";
            this.lciVersion.TextSize = new System.Drawing.Size(103, 19);
            // 
            // lciManagedClients
            // 
            this.lciManagedClients.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciManagedClients.AppearanceItemCaption.Options.UseFont = true;
            this.lciManagedClients.Control = this.lcClients;
            this.lciManagedClients.Location = new System.Drawing.Point(0, 87);
            this.lciManagedClients.Name = "lciManagedClients";
            this.lciManagedClients.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciManagedClients.Size = new System.Drawing.Size(674, 39);
            this.lciManagedClients.Text = "Managed clients:";
            this.lciManagedClients.TextSize = new System.Drawing.Size(103, 19);
            // 
            // lciLicenseText
            // 
            this.lciLicenseText.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciLicenseText.AppearanceItemCaption.Options.UseFont = true;
            this.lciLicenseText.Control = this.lcLicenseAgreement;
            this.lciLicenseText.Location = new System.Drawing.Point(0, 199);
            this.lciLicenseText.Name = "lciLicenseText";
            this.lciLicenseText.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciLicenseText.Size = new System.Drawing.Size(471, 39);
            this.lciLicenseText.TextSize = new System.Drawing.Size(0, 0);
            this.lciLicenseText.TextVisible = false;
            // 
            // lciEmailUrl
            // 
            this.lciEmailUrl.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lciEmailUrl.AppearanceItemCaption.Options.UseFont = true;
            this.lciEmailUrl.Control = this.lcEmail;
            this.lciEmailUrl.Location = new System.Drawing.Point(0, 484);
            this.lciEmailUrl.Name = "lciEmailUrl";
            this.lciEmailUrl.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 5);
            this.lciEmailUrl.Size = new System.Drawing.Size(674, 34);
            this.lciEmailUrl.Text = "Support:";
            this.lciEmailUrl.TextSize = new System.Drawing.Size(0, 0);
            this.lciEmailUrl.TextVisible = false;
            // 
            // lciForumUrl
            // 
            this.lciForumUrl.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lciForumUrl.AppearanceItemCaption.Options.UseFont = true;
            this.lciForumUrl.Control = this.lcSupport;
            this.lciForumUrl.Location = new System.Drawing.Point(0, 518);
            this.lciForumUrl.Name = "lciForumUrl";
            this.lciForumUrl.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 5);
            this.lciForumUrl.Size = new System.Drawing.Size(674, 42);
            this.lciForumUrl.Text = "Forum:";
            this.lciForumUrl.TextSize = new System.Drawing.Size(0, 0);
            this.lciForumUrl.TextVisible = false;
            // 
            // lciLicenseLink
            // 
            this.lciLicenseLink.Control = this.lcLicense;
            this.lciLicenseLink.Location = new System.Drawing.Point(471, 199);
            this.lciLicenseLink.Name = "lciLicenseLink";
            this.lciLicenseLink.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciLicenseLink.Size = new System.Drawing.Size(203, 39);
            this.lciLicenseLink.TextSize = new System.Drawing.Size(0, 0);
            this.lciLicenseLink.TextVisible = false;
            // 
            // lciSecondAddressHeader
            // 
            this.lciSecondAddressHeader.Control = this.lcSecondName;
            this.lciSecondAddressHeader.Location = new System.Drawing.Point(211, 238);
            this.lciSecondAddressHeader.Name = "lciSecondAddressHeader";
            this.lciSecondAddressHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciSecondAddressHeader.Size = new System.Drawing.Size(463, 73);
            this.lciSecondAddressHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciSecondAddressHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciSecondAddressHeader.TextVisible = false;
            // 
            // lciMainAddress
            // 
            this.lciMainAddress.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciMainAddress.AppearanceItemCaption.Options.UseFont = true;
            this.lciMainAddress.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciMainAddress.Control = this.lcAddress;
            this.lciMainAddress.CustomizationFormText = "lciStreet";
            this.lciMainAddress.Location = new System.Drawing.Point(0, 311);
            this.lciMainAddress.Name = "lciMainAddress";
            this.lciMainAddress.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 5);
            this.lciMainAddress.Size = new System.Drawing.Size(211, 100);
            this.lciMainAddress.Text = "layoutControlItem1";
            this.lciMainAddress.TextSize = new System.Drawing.Size(0, 0);
            this.lciMainAddress.TextVisible = false;
            // 
            // lciSecondAddress
            // 
            this.lciSecondAddress.Control = this.lcSecondAddress;
            this.lciSecondAddress.Location = new System.Drawing.Point(211, 311);
            this.lciSecondAddress.Name = "lciSecondAddress";
            this.lciSecondAddress.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 5);
            this.lciSecondAddress.Size = new System.Drawing.Size(463, 100);
            this.lciSecondAddress.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciSecondAddress.TextSize = new System.Drawing.Size(0, 0);
            this.lciSecondAddress.TextVisible = false;
            // 
            // SupportControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControl);
            this.Name = "SupportControl";
            this.Size = new System.Drawing.Size(720, 603);
            this.xtraScrollableControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcDatabaseSettings)).EndInit();
            this.lcDatabaseSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcgDatabaseSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLordemexHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLicenseHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddressHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAssistentHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciManagedClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLicenseText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmailUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciForumUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLicenseLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSecondAddressHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMainAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSecondAddress)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
