/*
 * Shows the finished deployment packages: the output folder as a clickable link, localized
 * next-step instructions that depend on the package kind, the expiry date, and a "do not show
 * again" checkbox whose state is saved to user settings. The constructor stores its three
 * arguments, builds the controls, then fills them through LoadData and LoadLanguage. That order
 * matters, because both fill methods write to controls that exist only after InitializeComponent
 * and read the stored fields.
 */
using System;
using System.Globalization;
using FenlaVio.Context;

using FenlaVio.Localization;
using FenlaVio.Screens.Common;

using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace FenlaVio.Screens.Workflows.AddComputer.View
{
    public class PackageReadyView : SaveScreen
    {
        private readonly string _targetPath;
        private readonly DateTime _expiredDate;
        private readonly bool _isLightPackage;

        private PanelControl pMain;

        private LayoutControl lcPackageReadySettings;
        private LabelControl lcPath;
        private LabelControl lcNextHeader;
        private LabelControl lcImportantHeader;
        private LabelControl lcPathMessage;

        private LayoutControlGroup lcgDatabaseSettings;
        private LayoutControlItem lciNextHeader;
        private LayoutControlItem lciImportantHeader;
        private LayoutControlItem lciPath;

        private LayoutControlItem lciMessageCreated;
        private EmptySpaceItem lciInstruction;
        private EmptySpaceItem lciImportantDescription;
        private CheckEdit cheDoNotShowMessage;
        private LayoutControlItem lciDoNotShowMessage;
        private EmptySpaceItem emptySpaceItem2;

        private IContainer components = null;


        public PackageReadyView( IGuiContext context, string targetPath, DateTime expiredDate, bool isLightPackage )
            : base( context )
        {
            _targetPath = targetPath;
            _expiredDate = expiredDate;
            _isLightPackage = isLightPackage;
            InitializeComponent();
            LoadData();
            LoadLanguage();
        }

        protected override void LoadData()
        {
            base.LoadData();
            // The path is both the link target and the visible text. Clicking it passes the link
            // value to ProcessStart, so the folder opens.
            lcPath.Text = string.Format( "<href={0}>{1}</href>", _targetPath, _targetPath );
            lcPath.HyperlinkClick += ( sender, e ) => GuiContext.ProcessStart( e.Link, null );
        }

        protected override void LoadLanguage()
        {
            base.LoadLanguage();
            
            lcNextHeader.Text = GuiContext.Tools.GetString( PackageScreen.PackageNextHeader );
            lcPathMessage.Text = GuiContext.Tools.GetString( PackageScreen.PackagePathDescription );
            // A light package selects Connect.bat and the connect word; any other package selects
            // Install.bat and the install word. The third format argument is the EAMName.
            lciInstruction.Text = GuiContext.Tools.GetString( PackageScreen.PackageInstruction, _isLightPackage ? "Connect.bat" : "Install.bat", _isLightPackage ? GuiContext.Tools.GetString( PackageScreen.PackageConnectWord ) : GuiContext.Tools.GetString( PackageScreen.PackageInstallWord ), GuiContext.EAMName );
            lcImportantHeader.Text = GuiContext.Tools.GetString( PackageScreen.PackageImportantHeader );
            // The date is formatted with the installed UI culture's short date pattern, so a US
            // culture gives month/day/year.
            lciImportantDescription.Text = GuiContext.Tools.GetString( PackageScreen.PackageImportantDescription, _expiredDate.ToString( CultureInfo.InstalledUICulture.DateTimeFormat.ShortDatePattern, CultureInfo.InstalledUICulture ) );
            cheDoNotShowMessage.Text = GuiContext.Tools.GetString( PackageScreen.DoNotShowMessage );
        }

        
        private void cheDoNotShowMessage_CheckedChanged( object sender, EventArgs e )
        {
            // Each toggle, checked or unchecked, is saved at once.
            FenlaVio.Properties.Settings.Default.PackageReadyDoNotShow = cheDoNotShowMessage.Checked;
            FenlaVio.Properties.Settings.Default.Save();
        }


        protected override void Dispose( bool disposing ) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The captions set here are defaults that LoadData and LoadLanguage replace. The layout
        /// items are stacked vertically in a 642-pixel-wide column.
        /// </summary>
        private void InitializeComponent() {

            this.pMain = new DevExpress.XtraEditors.PanelControl();
            this.lcPackageReadySettings = new DevExpress.XtraLayout.LayoutControl();
            this.cheDoNotShowMessage = new DevExpress.XtraEditors.CheckEdit();
            this.lcPath = new DevExpress.XtraEditors.LabelControl();
            this.lcNextHeader = new DevExpress.XtraEditors.LabelControl();
            this.lcImportantHeader = new DevExpress.XtraEditors.LabelControl();
            this.lcPathMessage = new DevExpress.XtraEditors.LabelControl();
            this.lcgDatabaseSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciNextHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciImportantHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMessageCreated = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInstruction = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciImportantDescription = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciDoNotShowMessage = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.pMain)).BeginInit();
            this.pMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcPackageReadySettings)).BeginInit();
            this.lcPackageReadySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheDoNotShowMessage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDatabaseSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNextHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciImportantHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMessageCreated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInstruction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciImportantDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDoNotShowMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // pMain
            // 
            this.pMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pMain.Controls.Add(this.lcPackageReadySettings);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 0);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(642, 470);
            this.pMain.TabIndex = 0;
            // 
            // lcPackageReadySettings
            // 
            this.lcPackageReadySettings.AllowCustomization = false;
            this.lcPackageReadySettings.Controls.Add(this.cheDoNotShowMessage);
            this.lcPackageReadySettings.Controls.Add(this.lcPath);
            this.lcPackageReadySettings.Controls.Add(this.lcNextHeader);
            this.lcPackageReadySettings.Controls.Add(this.lcImportantHeader);
            this.lcPackageReadySettings.Controls.Add(this.lcPathMessage);
            this.lcPackageReadySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcPackageReadySettings.Location = new System.Drawing.Point(0, 0);
            this.lcPackageReadySettings.Name = "lcPackageReadySettings";
            this.lcPackageReadySettings.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(885, 137, 470, 647);
            this.lcPackageReadySettings.Root = this.lcgDatabaseSettings;
            this.lcPackageReadySettings.Size = new System.Drawing.Size(642, 470);
            this.lcPackageReadySettings.TabIndex = 9;
            this.lcPackageReadySettings.Text = "layoutControl1";
            // 
            // cheDoNotShowMessage
            // 
            this.cheDoNotShowMessage.Location = new System.Drawing.Point(10, 311);
            this.cheDoNotShowMessage.Name = "cheDoNotShowMessage";
            this.cheDoNotShowMessage.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cheDoNotShowMessage.Properties.Appearance.Options.UseFont = true;
            this.cheDoNotShowMessage.Properties.Caption = "Do not show the message again";
            this.cheDoNotShowMessage.Size = new System.Drawing.Size(622, 23);
            this.cheDoNotShowMessage.StyleController = this.lcPackageReadySettings;
            this.cheDoNotShowMessage.TabIndex = 103;
            this.cheDoNotShowMessage.CheckedChanged += new System.EventHandler(this.cheDoNotShowMessage_CheckedChanged);
            // 
            // lcPath
            // 
            this.lcPath.AllowHtmlString = true;
            this.lcPath.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcPath.Appearance.Options.UseFont = true;
            this.lcPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lcPath.Location = new System.Drawing.Point(10, 81);
            this.lcPath.Name = "lcPath";
            this.lcPath.Size = new System.Drawing.Size(113, 19);
            this.lcPath.StyleController = this.lcPackageReadySettings;
            this.lcPath.TabIndex = 40;
            this.lcPath.Text = "<href=www.vendor.example>www.vendor.example</href>";
            // 
            // lcNextHeader
            // 
            this.lcNextHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcNextHeader.Appearance.Options.UseFont = true;
            this.lcNextHeader.Location = new System.Drawing.Point(10, 10);
            this.lcNextHeader.Name = "lcNextHeader";
            this.lcNextHeader.Size = new System.Drawing.Size(86, 23);
            this.lcNextHeader.StyleController = this.lcPackageReadySettings;
            this.lcNextHeader.TabIndex = 38;
            this.lcNextHeader.Text = "Next Steps:";
            // 
            // lcImportantHeader
            // 
            this.lcImportantHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcImportantHeader.Appearance.Options.UseFont = true;
            this.lcImportantHeader.Location = new System.Drawing.Point(10, 190);
            this.lcImportantHeader.Name = "lcImportantHeader";
            this.lcImportantHeader.Size = new System.Drawing.Size(77, 23);
            this.lcImportantHeader.StyleController = this.lcPackageReadySettings;
            this.lcImportantHeader.TabIndex = 38;
            this.lcImportantHeader.Text = "Important";
            // 
            // lcPathMessage
            // 
            this.lcPathMessage.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcPathMessage.Appearance.Options.UseFont = true;
            this.lcPathMessage.Location = new System.Drawing.Point(10, 58);
            this.lcPathMessage.Name = "lcPathMessage";
            this.lcPathMessage.Size = new System.Drawing.Size(232, 19);
            this.lcPathMessage.StyleController = this.lcPackageReadySettings;
            this.lcPathMessage.TabIndex = 39;
            this.lcPathMessage.Text = "Deployment packages were created in";
            // 
            // lcgDatabaseSettings
            // 
            this.lcgDatabaseSettings.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgDatabaseSettings.GroupBordersVisible = false;
            this.lcgDatabaseSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciNextHeader,
            this.lciImportantHeader,
            this.lciPath,
            this.lciMessageCreated,
            this.lciInstruction,
            this.lciImportantDescription,
            this.lciDoNotShowMessage,
            this.emptySpaceItem2});
            this.lcgDatabaseSettings.Location = new System.Drawing.Point(0, 0);
            this.lcgDatabaseSettings.Name = "Root";
            this.lcgDatabaseSettings.OptionsItemText.TextToControlDistance = 20;
            this.lcgDatabaseSettings.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgDatabaseSettings.Size = new System.Drawing.Size(642, 470);
            this.lcgDatabaseSettings.TextVisible = false;
            // 
            // lciNextHeader
            // 
            this.lciNextHeader.Control = this.lcNextHeader;
            this.lciNextHeader.Location = new System.Drawing.Point(0, 0);
            this.lciNextHeader.Name = "lciNextHeader";
            this.lciNextHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 15);
            this.lciNextHeader.Size = new System.Drawing.Size(642, 48);
            this.lciNextHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciNextHeader.TextVisible = false;
            // 
            // lciImportantHeader
            // 
            this.lciImportantHeader.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciImportantHeader.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lciImportantHeader.Control = this.lcImportantHeader;
            this.lciImportantHeader.CustomizationFormText = "lciDbHeader";
            this.lciImportantHeader.Location = new System.Drawing.Point(0, 180);
            this.lciImportantHeader.Name = "lciImportantHeader";
            this.lciImportantHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciImportantHeader.Size = new System.Drawing.Size(642, 43);
            this.lciImportantHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciImportantHeader.TextVisible = false;
            // 
            // lciPath
            // 
            this.lciPath.Control = this.lcPath;
            this.lciPath.Location = new System.Drawing.Point(0, 79);
            this.lciPath.Name = "lciPath";
            this.lciPath.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.lciPath.Size = new System.Drawing.Size(642, 23);
            this.lciPath.TextSize = new System.Drawing.Size(0, 0);
            this.lciPath.TextVisible = false;
            // 
            // lciMessageCreated
            // 
            this.lciMessageCreated.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciMessageCreated.AppearanceItemCaption.Options.UseFont = true;
            this.lciMessageCreated.Control = this.lcPathMessage;
            this.lciMessageCreated.Location = new System.Drawing.Point(0, 48);
            this.lciMessageCreated.Name = "lciMessageCreated";
            this.lciMessageCreated.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 2);
            this.lciMessageCreated.Size = new System.Drawing.Size(642, 31);
            this.lciMessageCreated.Text = "Managed clients:";
            this.lciMessageCreated.TextSize = new System.Drawing.Size(0, 0);
            this.lciMessageCreated.TextVisible = false;
            // 
            // lciInstruction
            // 
            this.lciInstruction.AllowHotTrack = false;
            this.lciInstruction.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciInstruction.AppearanceItemCaption.Options.UseFont = true;
            this.lciInstruction.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciInstruction.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lciInstruction.Location = new System.Drawing.Point(0, 102);
            this.lciInstruction.MaxSize = new System.Drawing.Size(0, 78);
            this.lciInstruction.MinSize = new System.Drawing.Size(10, 78);
            this.lciInstruction.Name = "lciInstruction";
            this.lciInstruction.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciInstruction.Size = new System.Drawing.Size(642, 78);
            this.lciInstruction.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciInstruction.Text = "Please move those packages to the specified target computers and run the Install." +
    "bat file from there to install {0}. Once the software is installed, it will show" +
    " up in the Clients list.";
            this.lciInstruction.TextSize = new System.Drawing.Size(0, 0);
            this.lciInstruction.TextVisible = true;
            // 
            // lciImportantDescription
            // 
            this.lciImportantDescription.AllowHotTrack = false;
            this.lciImportantDescription.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciImportantDescription.AppearanceItemCaption.Options.UseFont = true;
            this.lciImportantDescription.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciImportantDescription.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lciImportantDescription.CustomizationFormText = "Please note, that for security reasons, your deployment packages can only be use" +
    "d once and will expire on 1/01/2016. You can see and revoke any authentication " +
    "packages at Settings -> Deployment.";
            this.lciImportantDescription.Location = new System.Drawing.Point(0, 223);
            this.lciImportantDescription.MaxSize = new System.Drawing.Size(0, 78);
            this.lciImportantDescription.MinSize = new System.Drawing.Size(10, 78);
            this.lciImportantDescription.Name = "lciImportantDescription";
            this.lciImportantDescription.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciImportantDescription.Size = new System.Drawing.Size(642, 78);
            this.lciImportantDescription.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciImportantDescription.Text = "Please note, that for security reasons, your deployment packages can only be use" +
    "d once and will expire on {0}. You can see and revoke any authentication package" +
    "s in Settings -> Deployment.";
            this.lciImportantDescription.TextSize = new System.Drawing.Size(0, 0);
            this.lciImportantDescription.TextVisible = true;
            // 
            // lciDoNotShowMessage
            // 
            this.lciDoNotShowMessage.Control = this.cheDoNotShowMessage;
            this.lciDoNotShowMessage.Location = new System.Drawing.Point(0, 301);
            this.lciDoNotShowMessage.Name = "lciDoNotShowMessage";
            this.lciDoNotShowMessage.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciDoNotShowMessage.Size = new System.Drawing.Size(642, 43);
            this.lciDoNotShowMessage.TextSize = new System.Drawing.Size(0, 0);
            this.lciDoNotShowMessage.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 344);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(642, 126);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // PackageReadyView
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pMain);
            this.Name = "PackageReadyView";
            this.Size = new System.Drawing.Size(642, 470);
            ((System.ComponentModel.ISupportInitialize)(this.pMain)).EndInit();
            this.pMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcPackageReadySettings)).EndInit();
            this.lcPackageReadySettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cheDoNotShowMessage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDatabaseSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNextHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciImportantHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMessageCreated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInstruction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciImportantDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDoNotShowMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
