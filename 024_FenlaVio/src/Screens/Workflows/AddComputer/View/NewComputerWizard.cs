/*
 * Builds a resizable two-tab screen that hosts two computer-search views, each docked into a panel
 * on its own tab. The constructor wires services, view models and views in one pass, with a single
 * SearchService shared by both tabs' search view models. LoadLanguage replaces the designer tab
 * captions with localized strings. F1 opens help for whichever tab's view is currently selected.
 */
using System.ComponentModel;

using System.Windows.Forms;

using FenlaVio.Context;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Workflows.AddComputer.Service;
using FenlaVio.Screens.Workflows.AddComputer.ViewModel;
using FenlaVio.Workflow.Definitions;

using DevExpress.Mvvm;
using DevExpress.XtraTab;
using FenlaVio.Services;

// ReSharper disable once CheckNamespace
namespace FenlaVio.Screens.Workflows.AddComputer.View
{
    public class NewComputerWizard : Screen
    {
        public NewComputerWizard(IGuiContext context, ScreenController screenController, WizardDeploy workflow)
            : base(screenController.GuiContext)
        {
            ScreenController = screenController;
            
            // Must run before the panel and tab fields are touched below, since the designer
            // method is what creates them.
            InitializeComponent();

            // One SearchService instance is shared, but each tab gets its own
            // SearchComputersViewModel wrapping it.
            var searchService = new SearchService(context);
            var wizardPackageViewModel = new WizardPackageViewModel(context,
                new WizardPackageService(context),
                new SearchComputersViewModel(context, searchService));

            var wizardDeployViewModel = new WizardDeployViewModel(context,
                new WizardDeployService(context,workflow),
                new SearchComputersViewModel(context, searchService));

            var wizardPackageView = new WizardPackageView(GuiContext, wizardPackageViewModel);
            var deployComputersView = new DeployComputersView(context, ScreenController, wizardDeployViewModel);

            // Clearing first leaves the hosted view as the panel's only child, and Dock Fill makes
            // it track the panel's size.
            pPackage.Controls.Clear();
            pPackage.Controls.Add(wizardPackageView);
            wizardPackageView.Dock = DockStyle.Fill;

            pDeploy.Controls.Clear();
            pDeploy.Controls.Add(deployComputersView);
            deployComputersView.Dock = DockStyle.Fill;

            tabDeploy.Appearance.Header.ForeColor = GuiSettings.ForeColor;
            tabPackage.Appearance.Header.ForeColor = GuiSettings.ForeColor;

            SetBestSize(815, 840);
            IsResizable = true;
        }

        protected override void LoadLanguage()
        {
            base.LoadLanguage();

            // The local-network caption goes on tabDeploy and the other-networks caption on
            // tabPackage, replacing the English designer texts.
            tabDeploy.Text = GuiContext.Tools.GetString(Localization.NewComputerWizard.ComputersLocalNetworkTab);
            tabPackage.Text = GuiContext.Tools.GetString(Localization.NewComputerWizard.ComputersOtherNetworksTab);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Any selected tab other than tabPackage maps to the DeployComputersView help topic;
            // returning true marks F1 handled so base processing is skipped.
            if (keyData == Keys.F1)
            {
                var helpService = ServiceContainer.Default.GetService<IHelpService>();
                helpService.ShowHelp(tabControl.SelectedTabPage == tabPackage ? typeof (WizardPackageView) : typeof (DeployComputersView));
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabDeploy;
        private DevExpress.XtraEditors.PanelControl pDeploy;
        private DevExpress.XtraTab.XtraTabPage tabPackage;
        private DevExpress.XtraEditors.PanelControl pPackage;
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, while the base call
            // runs in both cases.
            if (disposing && components != null)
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
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabDeploy = new DevExpress.XtraTab.XtraTabPage();
            this.pDeploy = new DevExpress.XtraEditors.PanelControl();
            this.tabPackage = new DevExpress.XtraTab.XtraTabPage();
            this.pPackage = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabDeploy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pDeploy)).BeginInit();
            this.tabPackage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pPackage)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabControl.Appearance.Options.UseFont = true;
            this.tabControl.AppearancePage.Header.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabControl.AppearancePage.Header.Options.UseFont = true;
            this.tabControl.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabControl.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tabControl.AppearancePage.HeaderDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabControl.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.tabControl.AppearancePage.HeaderHotTracked.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabControl.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.tabControl.AppearancePage.PageClient.BackColor = System.Drawing.Color.White;
            this.tabControl.AppearancePage.PageClient.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabControl.AppearancePage.PageClient.Options.UseBackColor = true;
            this.tabControl.AppearancePage.PageClient.Options.UseFont = true;
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
            this.tabControl.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Vertical;
            this.tabControl.Location = new System.Drawing.Point(23, 7);
            this.tabControl.LookAndFeel.SkinName = "TempTorteTec";
            this.tabControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabDeploy;
            this.tabControl.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
            this.tabControl.Size = new System.Drawing.Size(750, 627);
            this.tabControl.TabIndex = 1;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabDeploy,
            this.tabPackage});
            // 
            // tabDeploy
            // 
            this.tabDeploy.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabDeploy.Appearance.Header.Options.UseFont = true;
            this.tabDeploy.Appearance.HeaderActive.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabDeploy.Appearance.HeaderActive.Options.UseFont = true;
            this.tabDeploy.Appearance.HeaderHotTracked.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabDeploy.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabDeploy.Controls.Add(this.pDeploy);
            this.tabDeploy.Margin = new System.Windows.Forms.Padding(0);
            this.tabDeploy.Name = "tabDeploy";
            this.tabDeploy.Size = new System.Drawing.Size(744, 589);
            this.tabDeploy.Text = "Computers in local network";
            // 
            // pDeploy
            // 
            this.pDeploy.Appearance.BackColor = System.Drawing.Color.White;
            this.pDeploy.Appearance.Options.UseBackColor = true;
            this.pDeploy.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pDeploy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pDeploy.Location = new System.Drawing.Point(0, 0);
            this.pDeploy.Name = "pDeploy";
            this.pDeploy.Size = new System.Drawing.Size(744, 589);
            this.pDeploy.TabIndex = 3;
            // 
            // tabPackage
            // 
            this.tabPackage.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabPackage.Appearance.Header.Options.UseFont = true;
            this.tabPackage.Appearance.HeaderActive.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabPackage.Appearance.HeaderActive.Options.UseFont = true;
            this.tabPackage.Appearance.HeaderHotTracked.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tabPackage.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabPackage.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabPackage.Appearance.PageClient.Options.UseBackColor = true;
            this.tabPackage.Controls.Add(this.pPackage);
            this.tabPackage.Name = "tabPackage";
            this.tabPackage.Size = new System.Drawing.Size(744, 586);
            this.tabPackage.Text = "Computers in other networks";
            // 
            // pPackage
            // 
            this.pPackage.Appearance.BackColor = System.Drawing.Color.White;
            this.pPackage.Appearance.Options.UseBackColor = true;
            this.pPackage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pPackage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPackage.Location = new System.Drawing.Point(0, 0);
            this.pPackage.Name = "pPackage";
            this.pPackage.Size = new System.Drawing.Size(744, 586);
            this.pPackage.TabIndex = 1;
            // 
            // NewComputerWizard
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "NewComputerWizard";
            this.Padding = new System.Windows.Forms.Padding(23, 7, 20, 23);
            this.Size = new System.Drawing.Size(793, 657);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabDeploy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pDeploy)).EndInit();
            this.tabPackage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pPackage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
