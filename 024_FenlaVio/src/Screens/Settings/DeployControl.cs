/*
 * Provides a settings screen with three areas: client installer options, deployment admin
 * usernames, and a grid of authentication tokens. Each edit is saved at once through
 * SaveApplicationConfiguration. While the screen is active, an UpdateController reports installer
 * sync state to OnJobStateChanged, and each report re-reads the deployed installer version from
 * the server. Also while active, a five-second timer asks TokensViewModel to refresh its tokens.
 * All token deletes go through the view model's selection, which the grid's SelectionChanged
 * handler keeps in step. LoadLanguage fills the error and "missing" texts that
 * CheckDeployInstaller later shows.
 */
using Gui.Controls.DataTypes;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Dialogs;
using FenlaVio.Extensions;
using FenlaVio.Helpers;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Settings.ViewModel;
using FenlaVio.Properties;
using BranoMex.Common.Exceptions;
using BranoMex.Common.Tasks;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Errors;
using BranoMex.Contracts;
using System.Collections.Generic;

namespace FenlaVio.Screens.Settings
{
    public class DeployControl : Screen
    {

        /// <summary>
        /// Localized label texts for a locked server and for any other failure while reading the
        /// installer version; they stay null until LoadLanguage has run.
        /// </summary>
        private string _serverBusy;
        private string _connectionError;
        /// <summary>
        /// Set only in OnActivate and disposed in OnDeactivate, so the update button relies on the
        /// screen having been activated first.
        /// </summary>
        private UpdateController _updateController;
        private readonly TokensViewModel _tokenViewModels;
        /// <summary>
        /// Five seconds between token refreshes, which the constructor converts into a 5000 ms
        /// timer interval.
        /// </summary>
        private readonly TimeSpan _defaultRefreshTimeout = new TimeSpan(0, 0, 0, 5);
        /// <summary>
        /// Last version string read from the server, or null after a failed read; a locked-server
        /// fault leaves the previous value in place.
        /// </summary>
        private string _installerVersion;
        /// <summary>
        /// Owns the tooltip controller, refresh timer and context menu created with it in
        /// InitializeComponent, and disposes them in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Localized text shown when the server returns an empty or null installer version.
        /// </summary>
        private string _missed;
        private DevExpress.Utils.ToolTipController ttController;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl;
        private DevExpress.XtraLayout.LayoutControl lcDatabaseSettings;
        private CustomButton bDeleteToken;
        private DevExpress.XtraEditors.LabelControl lcPackageDescription;
        private DevExpress.XtraEditors.LabelControl lcAuthPackagesHeader;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDatabaseSettings;
        private DevExpress.XtraLayout.LayoutControlItem lciAuthPackagesHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciPackageDescription;
        private DevExpress.XtraLayout.LayoutControlItem lciDeleteTokens;
        private DevExpress.XtraEditors.TextEdit teUserLocalAdmin;
        private DevExpress.XtraEditors.LabelControl lcDeploymentCredentials;
        private DevExpress.XtraEditors.TextEdit teUserRemoteAdmin;
        private DevExpress.XtraLayout.LayoutControlItem lciRemoteUser;
        private DevExpress.XtraLayout.LayoutControlItem lciDeploymentCredentialHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciLocalUser;
        private DevExpress.XtraEditors.LabelControl lblDeployInstallerData;
        private DevExpress.XtraEditors.LabelControl lStatus;
        private CustomButton bUpdateClientInstaller;
        private DevExpress.XtraEditors.LookUpEdit leInstallerFrequency;
        private DevExpress.XtraEditors.LabelControl lcClientInstallerHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciClientInstallationHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciCheckInstaller;
        private DevExpress.XtraLayout.LayoutControlItem lciUpdateButton;
        private DevExpress.XtraLayout.LayoutControlItem lciCurrentVersion;
        private DevExpress.XtraLayout.LayoutControlItem lciLastUpdated;
        private DevExpress.XtraEditors.PictureEdit pbLocalUser;
        private DevExpress.XtraEditors.PictureEdit pbRemoteUser;
        private DevExpress.XtraEditors.PictureEdit pbInstallerFrequencyHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciUpdateFrequencyPopupHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciRemoteHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciLocalHelp;
        private DevExpress.XtraGrid.GridControl gcTokens;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvTokens;
        private DevExpress.XtraGrid.Columns.GridColumn gcComputerName;
        private DevExpress.XtraGrid.Columns.GridColumn gcComputerDomain;
        private DevExpress.XtraGrid.Columns.GridColumn gcValidUntil;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiInvalidate;
        private DevExpress.XtraLayout.LayoutControlItem lciTokens;
        private DevExpress.XtraEditors.LookUpEdit lueInstallerType;
        private DevExpress.XtraLayout.LayoutControlItem lciInstallerType;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.PictureEdit pbInstallerTypeHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciInstallerTypeHelp;
        #region Constructors and Destructors

        public DeployControl(ScreenController controller)
            : base(controller.GuiContext, controller)
        {
            _installerVersion = null;
            InitializeComponent();
            // Wraps the scrollable container that InitializeComponent builds, so this must come
            // after that call.
            SetScrollHelper(new ScrollHelper(xtraScrollableControl, 3));

            gcTokens.KeyUp += new System.Windows.Forms.KeyEventHandler(gcTokens_KeyUp);
            // The token view model gets the token server proxy from the default service container;
            // the bindings below require this instance.
            _tokenViewModels = new TokensViewModel(controller.GuiContext, ServiceContainer.Default.GetService<ITokenServerProxy>());

            // The grid shows the view model's Tokens, and the delete button is enabled only while
            // TokenCanBeDeleted is true.
            gcTokens.AddDataBindings("DataSource", _tokenViewModels, "Tokens");
            bDeleteToken.AddDataBindings("Enabled", _tokenViewModels, "TokenCanBeDeleted");

            refreshTimer.Interval = (int)_defaultRefreshTimeout.TotalMilliseconds;
            refreshTimer.Tick += new EventHandler(RefreshTimer_Tick);
            dgvTokens.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(Tokens_SelectionChanged);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The lookup's ValueMember is Key, so EditValue is the dictionary key; for frequency the
        /// saved text is the integer, e.g. "168".
        /// </summary>
        private void InstallerFrequency_EditValueChanged(object sender, EventArgs e)
            => SaveApplicationConfiguration(ApplicationConfigEntry.System.EamInstallerSyncPeriod, leInstallerFrequency.EditValue.ToString());
        /// <summary>
        /// Here the key is an EAMInstallerType value, so the saved text is the enum name, which
        /// LoadData reads back with Enum.TryParse.
        /// </summary>
        private void InstallerType_EditValueChanged(object sender, EventArgs e)
            => SaveApplicationConfiguration(ApplicationConfigEntry.System.EamInstallerType, lueInstallerType.EditValue.ToString());


        /// <summary>
        /// Leaving either username field saves the current text of both fields, not only the one
        /// left.
        /// </summary>
        private void txtUserLocalAdmin_Leave(object sender, EventArgs e) {
            SaveApplicationConfiguration(ApplicationConfigEntry.Deploy.LocalAdminUsername, teUserLocalAdmin.Text);
            SaveApplicationConfiguration(ApplicationConfigEntry.Deploy.RemoteAdminUsername, teUserRemoteAdmin.Text);
        }
        private void txtUserRemoteAdmin_Leave(object sender, EventArgs e) {
            SaveApplicationConfiguration(ApplicationConfigEntry.Deploy.RemoteAdminUsername, teUserRemoteAdmin.Text);
            SaveApplicationConfiguration(ApplicationConfigEntry.Deploy.LocalAdminUsername, teUserLocalAdmin.Text);
        }

        /// <summary>
        /// Asks the server for the deployed installer version and shows the outcome in
        /// lblDeployInstallerData. An empty result shows the missing text in red; a locked critical
        /// section shows the busy text; any other failure clears _installerVersion, logs the
        /// exception and shows the connection error.
        /// </summary>
        private void CheckDeployInstaller()
        {
            var info = new RefreshInfo();

            try {
                _installerVersion = GuiContext.Proxy.Executor.Execute(s => s.GetDeployInstallerVersion());
                // A non-empty version, e.g. " 3.2 ", is shown trimmed as "3.2" in blue; a null or
                // empty one turns red.
                info.Color = string.IsNullOrEmpty(_installerVersion) ? Color.Red : Color.FromArgb(0, 134, 198);
                info.Text = string.IsNullOrEmpty(_installerVersion) ? _missed : _installerVersion.Trim();
            }
            catch(FaultException<CriticalSectionAlreadyLockedError>) {
                info.Color = Color.Red;
                info.Text = _serverBusy;
            }
            catch(Exception e) {
                _installerVersion = null;
                info.Color = Color.Red;
                info.Text = _connectionError;
                GuiContext.TryLogException(e);

                // An unauthorized fault also restarts the application's main workflow, but only
                // when a current application context exists.
                if ( e is FaultException<UnauthorizedAccessError> ) {
                    if ( FenlaVioApplicationContext.CurrentContext != null ) {
                        FenlaVioApplicationContext.CurrentContext.RestartMainWorkFlow();
                    }
                }
            }

            // The label is captured in a local, and the RefreshInfo is passed as the argument that
            // the callback casts back.
            var label = lblDeployInstallerData;
            GuiContext.ChangeGuiControls(a => {
                var f = (RefreshInfo)a;
                label.ForeColor = f.Color;
                label.Text = f.Text;
            }, info
            );
        }

        /// <summary>
        /// Handles only Processing and Idle; other job states change nothing on screen. Both cases
        /// re-read the installer version after updating the controls.
        /// </summary>
        private void OnJobStateChanged(TaskState taskState)
        {
            switch ( taskState.JobState ) {
            case SyncJobState.Processing:
                GuiContext.ChangeGuiControls(_ =>
                {
                    bUpdateClientInstaller.Enabled = leInstallerFrequency.Enabled = false;
                    // Progress above zero shows as a percentage, e.g. 42 gives "42%..."; at 0 the
                    // localized "Updating" text is shown instead.
                    bUpdateClientInstaller.Text = taskState.Progress > 0 ? $"{taskState.Progress}%..." : GuiContext.Tools.GetString(Localization.DeployControl.Updating);
                }, null
                );
                CheckDeployInstaller();
                break;
            case SyncJobState.Idle:
                GuiContext.ChangeGuiControls(_ =>
                {
                    // Idle is the only state that re-enables the button and the frequency lookup
                    // after a click or a running sync.
                    bUpdateClientInstaller.Enabled = leInstallerFrequency.Enabled = true;
                    bUpdateClientInstaller.Text = GuiContext.Tools.GetString(Localization.DeployControl.UpdateNow);

                    var date = taskState.LastCheckTime;
                    // A null or DateTime.MinValue check time shows the localized "Never"; any
                    // other date is shown in short date form.
                    lStatus.Text = (date == null || date.Value == DateTime.MinValue) ? GuiContext.Tools.GetString(Localization.DeployControl.Never) : date.Value.ToShortDateString();

                }, null
                );
                CheckDeployInstaller();
                break;
            }
        }

        private void bUpdateClientInstaller_Click(object sender, EventArgs e)
        {
            // Controls are disabled on the click itself, before the first Processing report
            // arrives; only an Idle report enables them again.
            bUpdateClientInstaller.Enabled = leInstallerFrequency.Enabled = false;
            bUpdateClientInstaller.Text = GuiContext.Tools.GetString(Localization.DeployControl.Updating);
            _updateController.StartSynchronization();
        }

        private void DeleteTokenClick(object sender, EventArgs e)
        {
            DeleteTokens();
        }

        /// <summary>
        /// The context menu item, the delete button and the Delete key all end up here, and each
        /// deletes whatever the view model currently holds as selected.
        /// </summary>
        private void DeleteTokens()
        {
            ScreenController.GuiContext.ChangeGuiControls(__ => _tokenViewModels.DeleteSelectedLicenses(), null);
        }

        private void LoadTokens()
        {
          // Reloads the tokens inside a wait dialog, with the reload itself run through
          // ChangeGuiControls.
          WaitDialog.Show(Localization.Common.PleaseWait, delegate { ScreenController.GuiContext.ChangeGuiControls(__ => ReloadLicenses(), null); }, GuiContext);
        }

        private void ReloadLicenses()
        {
            _tokenViewModels.Reload();
        }

        private void ContextMenuOpening(object sender, CancelEventArgs e)
        {
            // Mirrors the rule bound to the delete button, so the menu item is enabled only when
            // the current selection can be deleted.
            tsmiInvalidate.Enabled = _tokenViewModels.TokenCanBeDeleted;
        }

        private void Tokens_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Maps every selected row handle to its TokenViewModel, so multi-select deletes cover
            // all selected rows.
            var selectedTokens = dgvTokens.GetSelectedRows().Select(selectedRow => (TokenViewModel)dgvTokens.GetRow(selectedRow)).ToList();
            _tokenViewModels.SelectLicenses(selectedTokens);
        }

        private void gcTokens_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ( e.KeyCode == System.Windows.Forms.Keys.Delete ) {
                DeleteTokens();
            }
        }

        private void DeleteToken_Click(object sender, EventArgs e)
        {
            DeleteTokens();
        }

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            // Called every five seconds between OnActivate and OnDeactivate to refresh the token
            // list in place.
            ScreenController.GuiContext.ChangeGuiControls(__ => _tokenViewModels.UpdateTokens(), null);
        }
        #endregion

        #region Overridings
        protected override void LoadLanguage()
        {
            lcClientInstallerHeader.Text = GuiContext.Tools.GetString(Localization.DeployControl.ClientInstallerHeader);
            lciCheckInstaller.Text = GuiContext.Tools.GetString(Localization.DeployControl.CheckInstaller);


            pbInstallerTypeHelp.ToolTip = GuiContext.Tools.GetString(Localization.DeployControl.InstallerTypeHelp);
            
            pbInstallerFrequencyHelp.ToolTip = GuiContext.Tools.GetString(Localization.DeployControl.CheckInstallerHelp);
            lciCurrentVersion.Text = GuiContext.Tools.GetString(Localization.DeployControl.Status);

            // These three texts are kept in fields rather than shown now, because
            // CheckDeployInstaller picks among them later.
            _missed = GuiContext.Tools.GetString(Localization.DeployScreen.DeployInstallerMissed);
            _serverBusy = GuiContext.Tools.GetString(Localization.DeployControl.ServerBusy);
            _connectionError = GuiContext.Tools.GetString(Localization.DeployControl.ConnectionError);

            lcDeploymentCredentials.Text = GuiContext.Tools.GetString(Localization.DeployControl.DeploymentCredentialsHeader);
            lciLocalUser.Text = GuiContext.Tools.GetString(Localization.DeployControl.LocalUser);
            pbLocalUser.ToolTip = GuiContext.Tools.GetString(Localization.DeployControl.LocalAdminDescription);

            lciRemoteUser.Text = GuiContext.Tools.GetString(Localization.DeployControl.RemoteUser);
            pbRemoteUser.ToolTip = GuiContext.Tools.GetString(Localization.DeployControl.RemoteAdminDescription);

            lcAuthPackagesHeader.Text = GuiContext.Tools.GetString(Localization.DeployControl.AuthenticationPackagesHeader);
            lcPackageDescription.Text = GuiContext.Tools.GetString(Localization.DeployControl.AuthDescription, GuiContext.LORDEMEXName);
            bDeleteToken.Text = GuiContext.Tools.GetString(Localization.DeployControl.DeletePackageButton);

            gcComputerName.Caption = GuiContext.Tools.GetString(Localization.TokensControl.ComputerName);
            gcComputerDomain.Caption = GuiContext.Tools.GetString(Localization.TokensControl.DomainName);
            gcValidUntil.Caption = GuiContext.Tools.GetString(Localization.TokensControl.ValidTo);
            tsmiInvalidate.Text = GuiContext.Tools.GetString(Localization.TokensControl.DeleteToken);
        }

        /// <summary>
        /// Reads both usernames, the installer type and the sync period from the application
        /// configuration, then fills the lookups with localized choices.
        /// </summary>
        protected override void LoadData()
        {
            var config = GuiContext.Proxy.ApplicationConfiguration;

            teUserLocalAdmin.Text = config[ApplicationConfigEntry.Deploy.LocalAdminUsername].Value;
            teUserRemoteAdmin.Text = config[ApplicationConfigEntry.Deploy.RemoteAdminUsername].Value;
            var dicInstallerType = new Dictionary<EAMInstallerType, string>
            {
                {EAMInstallerType.NoSignatureX32, GuiContext.Tools.GetString(Localization.DeployControl.NoSignatureX32)},
                {EAMInstallerType.NoSignatureX64, GuiContext.Tools.GetString(Localization.DeployControl.NoSignatureX64)},
                {EAMInstallerType.NoSignature, GuiContext.Tools.GetString(Localization.DeployControl.NoSignature)},
                {EAMInstallerType.SignatureX32, GuiContext.Tools.GetString(Localization.DeployControl.SignatureX32)},
                {EAMInstallerType.SignatureX64, GuiContext.Tools.GetString(Localization.DeployControl.SignatureX64)},
                {EAMInstallerType.Signature, GuiContext.Tools.GetString(Localization.DeployControl.Signature)}
            };
            lueInstallerType.SetUpDataSourceAndDropDownRows(dicInstallerType);


            // A stored type name that does not parse leaves the lookup on whatever value it
            // already had.
            if(Enum.TryParse<EAMInstallerType>(config[ApplicationConfigEntry.System.EamInstallerType].Value, out var typeEamInstaller)) {
                lueInstallerType.EditValue = typeEamInstaller;
            }

            Dictionary<int, string> dictionaryFrequency = new Dictionary<int, string>
            {
                { (int)FrequencyInstaller.Day, GuiContext.Tools.GetString(Localization.DeployControl.OnceDay) },
                { (int)FrequencyInstaller.Week, GuiContext.Tools.GetString(Localization.DeployControl.OnceWeek) },
                { (int)FrequencyInstaller.Never, GuiContext.Tools.GetString(Localization.DeployControl.Never) }
            };

            // Clears any existing bindings on the frequency lookup before its data source is set
            // up again.
            leInstallerFrequency.DataBindings.Clear();
            leInstallerFrequency.SetUpDataSourceAndDropDownRows(dictionaryFrequency);
            var frequencyTime = int.Parse(config[ApplicationConfigEntry.System.EamInstallerSyncPeriod].Value);
            // A stored period outside the enum falls back to Day and is saved back; e.g. "30"
            // becomes 24 and is stored as "24".
            if(!Enum.IsDefined(typeof(FrequencyInstaller), frequencyTime)) {
                frequencyTime = (int)FrequencyInstaller.Day;
                SaveApplicationConfiguration(ApplicationConfigEntry.System.EamInstallerSyncPeriod, frequencyTime.ToString());
            }
            // Assigning EditValue can raise EditValueChanged, which writes the same value back to
            // the configuration.
            leInstallerFrequency.EditValue = frequencyTime;
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            // A new controller is created on each activation, with OnJobStateChanged as its state
            // callback.
            _updateController = new UpdateController(GuiContext, OnJobStateChanged);
            LoadTokens();
            refreshTimer.Start();
        }

        protected override void OnDeactivate()
        {
            refreshTimer.Stop();
            // The null check covers a deactivation that happens before any activation, for example
            // from Dispose.
            _updateController?.Dispose();
        }

        protected override void OnClose()
        {
            Deactivate();
        }
        
        #endregion
        /// <summary>
        /// The integer values are both the lookup keys and the text stored as the sync period, so
        /// changing them changes what LoadData accepts.
        /// </summary>
        enum FrequencyInstaller
        {
            Day = 24,
            Week = 168,
            Never = 16800
        }

        /// <summary>
        /// Carries the colour and text worked out inside the try/catch into the GUI callback.
        /// </summary>
        private sealed class RefreshInfo
        {
            public Color Color;
            public string Text;
        }
        /// <summary>
        /// Disposing stops the timer and disposes the update controller through OnDeactivate before
        /// the component container is released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                OnDeactivate();

                if(components != null)
                    components.Dispose(); 
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-built layout. Both lookups display the Value column and return the hidden Key
        /// column as EditValue. The token grid is read-only and multi-select, with columns bound to
        /// Name, Domain and ValidTo. The edit, leave, click and menu-opening handlers are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ttController = new DevExpress.Utils.ToolTipController(this.components);
            this.xtraScrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lcDatabaseSettings = new DevExpress.XtraLayout.LayoutControl();
            this.lueInstallerType = new DevExpress.XtraEditors.LookUpEdit();
            this.gcTokens = new DevExpress.XtraGrid.GridControl();
            this.dgvTokens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcComputerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcComputerDomain = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValidUntil = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pbLocalUser = new DevExpress.XtraEditors.PictureEdit();
            this.pbRemoteUser = new DevExpress.XtraEditors.PictureEdit();
            this.pbInstallerFrequencyHelp = new DevExpress.XtraEditors.PictureEdit();
            this.lblDeployInstallerData = new DevExpress.XtraEditors.LabelControl();
            this.lStatus = new DevExpress.XtraEditors.LabelControl();
            this.bUpdateClientInstaller = new FenlaVio.Controls.CustomButton();
            this.leInstallerFrequency = new DevExpress.XtraEditors.LookUpEdit();
            this.lcClientInstallerHeader = new DevExpress.XtraEditors.LabelControl();
            this.teUserLocalAdmin = new DevExpress.XtraEditors.TextEdit();
            this.lcDeploymentCredentials = new DevExpress.XtraEditors.LabelControl();
            this.teUserRemoteAdmin = new DevExpress.XtraEditors.TextEdit();
            this.bDeleteToken = new FenlaVio.Controls.CustomButton();
            this.lcPackageDescription = new DevExpress.XtraEditors.LabelControl();
            this.lcAuthPackagesHeader = new DevExpress.XtraEditors.LabelControl();
            this.lcgDatabaseSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciAuthPackagesHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPackageDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeleteTokens = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRemoteUser = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeploymentCredentialHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLocalUser = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciClientInstallationHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCheckInstaller = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCurrentVersion = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLastUpdated = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUpdateFrequencyPopupHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRemoteHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLocalHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTokens = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInstallerType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUpdateButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiInvalidate = new System.Windows.Forms.ToolStripMenuItem();
            this.pbInstallerTypeHelp = new DevExpress.XtraEditors.PictureEdit();
            this.lciInstallerTypeHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraScrollableControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcDatabaseSettings)).BeginInit();
            this.lcDatabaseSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueInstallerType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTokens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTokens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLocalUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRemoteUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInstallerFrequencyHelp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leInstallerFrequency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUserLocalAdmin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUserRemoteAdmin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDatabaseSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAuthPackagesHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteTokens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeploymentCredentialHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClientInstallationHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCheckInstaller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCurrentVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLastUpdated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateFrequencyPopupHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTokens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInstallerType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.cmsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInstallerTypeHelp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInstallerTypeHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // ttController
            // 
            this.ttController.Appearance.BackColor = System.Drawing.Color.White;
            this.ttController.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ttController.Appearance.Options.UseBackColor = true;
            this.ttController.Appearance.Options.UseFont = true;
            this.ttController.CloseOnClick = DevExpress.Utils.DefaultBoolean.False;
            this.ttController.ShowBeak = true;
            this.ttController.ShowShadow = false;
            this.ttController.ToolTipLocation = DevExpress.Utils.ToolTipLocation.BottomLeft;
            this.ttController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // xtraScrollableControl
            // 
            this.xtraScrollableControl.Controls.Add(this.lcDatabaseSettings);
            this.xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl.Name = "xtraScrollableControl";
            this.xtraScrollableControl.Size = new System.Drawing.Size(788, 833);
            this.xtraScrollableControl.TabIndex = 39;
            // 
            // lcDatabaseSettings
            // 
            this.lcDatabaseSettings.AllowCustomization = false;
            this.lcDatabaseSettings.Appearance.Control.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lcDatabaseSettings.Appearance.Control.Options.UseForeColor = true;
            this.lcDatabaseSettings.Controls.Add(this.pbInstallerTypeHelp);
            this.lcDatabaseSettings.Controls.Add(this.lueInstallerType);
            this.lcDatabaseSettings.Controls.Add(this.gcTokens);
            this.lcDatabaseSettings.Controls.Add(this.pbLocalUser);
            this.lcDatabaseSettings.Controls.Add(this.pbRemoteUser);
            this.lcDatabaseSettings.Controls.Add(this.pbInstallerFrequencyHelp);
            this.lcDatabaseSettings.Controls.Add(this.lblDeployInstallerData);
            this.lcDatabaseSettings.Controls.Add(this.lStatus);
            this.lcDatabaseSettings.Controls.Add(this.bUpdateClientInstaller);
            this.lcDatabaseSettings.Controls.Add(this.leInstallerFrequency);
            this.lcDatabaseSettings.Controls.Add(this.lcClientInstallerHeader);
            this.lcDatabaseSettings.Controls.Add(this.teUserLocalAdmin);
            this.lcDatabaseSettings.Controls.Add(this.lcDeploymentCredentials);
            this.lcDatabaseSettings.Controls.Add(this.teUserRemoteAdmin);
            this.lcDatabaseSettings.Controls.Add(this.bDeleteToken);
            this.lcDatabaseSettings.Controls.Add(this.lcPackageDescription);
            this.lcDatabaseSettings.Controls.Add(this.lcAuthPackagesHeader);
            this.lcDatabaseSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lcDatabaseSettings.Location = new System.Drawing.Point(0, 0);
            this.lcDatabaseSettings.Name = "lcDatabaseSettings";
            this.lcDatabaseSettings.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(810, 238, 507, 637);
            this.lcDatabaseSettings.Root = this.lcgDatabaseSettings;
            this.lcDatabaseSettings.Size = new System.Drawing.Size(763, 819);
            this.lcDatabaseSettings.TabIndex = 40;
            this.lcDatabaseSettings.Text = "layoutControl1";
            // 
            // lueInstallerType
            // 
            this.lueInstallerType.Location = new System.Drawing.Point(244, 78);
            this.lueInstallerType.MinimumSize = new System.Drawing.Size(0, 34);
            this.lueInstallerType.Name = "lueInstallerType";
            this.lueInstallerType.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lueInstallerType.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.lueInstallerType.Properties.Appearance.Options.UseFont = true;
            this.lueInstallerType.Properties.Appearance.Options.UseForeColor = true;
            this.lueInstallerType.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueInstallerType.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.lueInstallerType.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lueInstallerType.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.lueInstallerType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueInstallerType.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.lueInstallerType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lueInstallerType.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.lueInstallerType.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueInstallerType.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.lueInstallerType.Properties.AppearanceFocused.Options.UseFont = true;
            this.lueInstallerType.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.lueInstallerType.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueInstallerType.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lueInstallerType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueInstallerType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "Key", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value")});
            this.lueInstallerType.Properties.DisplayMember = "Value";
            this.lueInstallerType.Properties.NullText = "";
            this.lueInstallerType.Properties.ShowFooter = false;
            this.lueInstallerType.Properties.ShowHeader = false;
            this.lueInstallerType.Properties.ValueMember = "Key";
            this.lueInstallerType.Size = new System.Drawing.Size(252, 34);
            this.lueInstallerType.StyleController = this.lcDatabaseSettings;
            this.lueInstallerType.TabIndex = 89;
            this.lueInstallerType.EditValueChanged += new System.EventHandler(this.InstallerType_EditValueChanged);
            // 
            // gcTokens
            // 
            this.gcTokens.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcTokens.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcTokens.Location = new System.Drawing.Point(33, 561);
            this.gcTokens.LookAndFeel.SkinName = "TorteTec";
            this.gcTokens.MainView = this.dgvTokens;
            this.gcTokens.Name = "gcTokens";
            this.gcTokens.Size = new System.Drawing.Size(697, 167);
            this.gcTokens.TabIndex = 4;
            this.gcTokens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvTokens});
            // 
            // dgvTokens
            // 
            this.dgvTokens.ActiveFilterEnabled = false;
            this.dgvTokens.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.dgvTokens.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.dgvTokens.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.dgvTokens.Appearance.DetailTip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.DetailTip.Options.UseFont = true;
            this.dgvTokens.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.dgvTokens.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.Empty.Options.UseBackColor = true;
            this.dgvTokens.Appearance.Empty.Options.UseFont = true;
            this.dgvTokens.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.EvenRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvTokens.Appearance.EvenRow.Options.UseFont = true;
            this.dgvTokens.Appearance.EvenRow.Options.UseForeColor = true;
            this.dgvTokens.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.FilterCloseButton.Options.UseFont = true;
            this.dgvTokens.Appearance.FilterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.FilterPanel.Options.UseFont = true;
            this.dgvTokens.Appearance.FixedLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.FixedLine.Options.UseFont = true;
            this.dgvTokens.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.FocusedCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvTokens.Appearance.FocusedCell.Options.UseFont = true;
            this.dgvTokens.Appearance.FocusedCell.Options.UseForeColor = true;
            this.dgvTokens.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvTokens.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvTokens.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvTokens.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvTokens.Appearance.FocusedRow.Options.UseFont = true;
            this.dgvTokens.Appearance.FocusedRow.Options.UseForeColor = true;
            this.dgvTokens.Appearance.FooterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvTokens.Appearance.FooterPanel.Options.UseFont = true;
            this.dgvTokens.Appearance.FooterPanel.Options.UseForeColor = true;
            this.dgvTokens.Appearance.GroupButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.GroupButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvTokens.Appearance.GroupButton.Options.UseFont = true;
            this.dgvTokens.Appearance.GroupButton.Options.UseForeColor = true;
            this.dgvTokens.Appearance.GroupFooter.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvTokens.Appearance.GroupFooter.Options.UseFont = true;
            this.dgvTokens.Appearance.GroupFooter.Options.UseForeColor = true;
            this.dgvTokens.Appearance.GroupPanel.BackColor = System.Drawing.Color.White;
            this.dgvTokens.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.GroupPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvTokens.Appearance.GroupPanel.Options.UseBackColor = true;
            this.dgvTokens.Appearance.GroupPanel.Options.UseFont = true;
            this.dgvTokens.Appearance.GroupPanel.Options.UseForeColor = true;
            this.dgvTokens.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.GroupRow.Options.UseFont = true;
            this.dgvTokens.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.White;
            this.dgvTokens.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvTokens.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.dgvTokens.Appearance.HeaderPanel.Options.UseFont = true;
            this.dgvTokens.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.dgvTokens.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvTokens.Appearance.HideSelectionRow.Options.UseFont = true;
            this.dgvTokens.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.dgvTokens.Appearance.HorzLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.HorzLine.Options.UseFont = true;
            this.dgvTokens.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.OddRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvTokens.Appearance.OddRow.Options.UseFont = true;
            this.dgvTokens.Appearance.OddRow.Options.UseForeColor = true;
            this.dgvTokens.Appearance.Preview.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.Preview.Options.UseFont = true;
            this.dgvTokens.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.dgvTokens.Appearance.Row.BackColor2 = System.Drawing.Color.White;
            this.dgvTokens.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dgvTokens.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvTokens.Appearance.Row.Options.UseBackColor = true;
            this.dgvTokens.Appearance.Row.Options.UseFont = true;
            this.dgvTokens.Appearance.Row.Options.UseForeColor = true;
            this.dgvTokens.Appearance.RowSeparator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.RowSeparator.ForeColor = System.Drawing.Color.White;
            this.dgvTokens.Appearance.RowSeparator.Options.UseFont = true;
            this.dgvTokens.Appearance.RowSeparator.Options.UseForeColor = true;
            this.dgvTokens.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvTokens.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvTokens.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dgvTokens.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvTokens.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvTokens.Appearance.SelectedRow.Options.UseFont = true;
            this.dgvTokens.Appearance.SelectedRow.Options.UseForeColor = true;
            this.dgvTokens.Appearance.TopNewRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.TopNewRow.Options.UseFont = true;
            this.dgvTokens.Appearance.VertLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.VertLine.ForeColor = System.Drawing.Color.White;
            this.dgvTokens.Appearance.VertLine.Options.UseFont = true;
            this.dgvTokens.Appearance.VertLine.Options.UseForeColor = true;
            this.dgvTokens.Appearance.ViewCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvTokens.Appearance.ViewCaption.Options.UseFont = true;
            this.dgvTokens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcComputerName,
            this.gcComputerDomain,
            this.gcValidUntil});
            this.dgvTokens.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.dgvTokens.GridControl = this.gcTokens;
            this.dgvTokens.Name = "dgvTokens";
            this.dgvTokens.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.dgvTokens.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.dgvTokens.OptionsBehavior.Editable = false;
            this.dgvTokens.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.dgvTokens.OptionsBehavior.ReadOnly = true;
            this.dgvTokens.OptionsCustomization.AllowFilter = false;
            this.dgvTokens.OptionsCustomization.AllowGroup = false;
            this.dgvTokens.OptionsHint.ShowCellHints = false;
            this.dgvTokens.OptionsHint.ShowColumnHeaderHints = false;
            this.dgvTokens.OptionsHint.ShowFooterHints = false;
            this.dgvTokens.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvTokens.OptionsSelection.EnableAppearanceHideSelection = false;
            this.dgvTokens.OptionsSelection.MultiSelect = true;
            this.dgvTokens.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.dgvTokens.OptionsSelection.UseIndicatorForSelection = false;
            this.dgvTokens.OptionsView.ShowGroupPanel = false;
            this.dgvTokens.OptionsView.ShowIndicator = false;
            // 
            // gcComputerName
            // 
            this.gcComputerName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcComputerName.AppearanceCell.Options.UseFont = true;
            this.gcComputerName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gcComputerName.AppearanceHeader.Options.UseFont = true;
            this.gcComputerName.Caption = "Computer";
            this.gcComputerName.FieldName = "Name";
            this.gcComputerName.MinWidth = 200;
            this.gcComputerName.Name = "gcComputerName";
            this.gcComputerName.Visible = true;
            this.gcComputerName.VisibleIndex = 0;
            this.gcComputerName.Width = 263;
            // 
            // gcComputerDomain
            // 
            this.gcComputerDomain.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcComputerDomain.AppearanceCell.Options.UseFont = true;
            this.gcComputerDomain.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcComputerDomain.AppearanceHeader.Options.UseFont = true;
            this.gcComputerDomain.Caption = "Domain/Workgroup";
            this.gcComputerDomain.FieldName = "Domain";
            this.gcComputerDomain.Name = "gcComputerDomain";
            this.gcComputerDomain.Visible = true;
            this.gcComputerDomain.VisibleIndex = 1;
            this.gcComputerDomain.Width = 232;
            // 
            // gcValidUntil
            // 
            this.gcValidUntil.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcValidUntil.AppearanceCell.Options.UseFont = true;
            this.gcValidUntil.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcValidUntil.AppearanceHeader.Options.UseFont = true;
            this.gcValidUntil.Caption = "Valid until";
            this.gcValidUntil.FieldName = "ValidTo";
            this.gcValidUntil.Name = "gcValidUntil";
            this.gcValidUntil.Visible = true;
            this.gcValidUntil.VisibleIndex = 2;
            this.gcValidUntil.Width = 550;
            // 
            // pbLocalUser
            // 
            this.pbLocalUser.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbLocalUser.EditValue = global::FenlaVio.Properties.Resources.popup_help;
            this.pbLocalUser.Location = new System.Drawing.Point(679, 395);
            this.pbLocalUser.Name = "pbLocalUser";
            this.pbLocalUser.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pbLocalUser.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pbLocalUser.Properties.ZoomAccelerationFactor = 1D;
            this.pbLocalUser.Size = new System.Drawing.Size(51, 34);
            this.pbLocalUser.StyleController = this.lcDatabaseSettings;
            this.pbLocalUser.TabIndex = 88;
            this.pbLocalUser.ToolTipController = this.ttController;
            // 
            // pbRemoteUser
            // 
            this.pbRemoteUser.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbRemoteUser.EditValue = global::FenlaVio.Properties.Resources.popup_help;
            this.pbRemoteUser.Location = new System.Drawing.Point(678, 341);
            this.pbRemoteUser.Name = "pbRemoteUser";
            this.pbRemoteUser.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pbRemoteUser.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pbRemoteUser.Properties.ZoomAccelerationFactor = 1D;
            this.pbRemoteUser.Size = new System.Drawing.Size(52, 34);
            this.pbRemoteUser.StyleController = this.lcDatabaseSettings;
            this.pbRemoteUser.TabIndex = 87;
            this.pbRemoteUser.ToolTipController = this.ttController;
            // 
            // pbInstallerFrequencyHelp
            // 
            this.pbInstallerFrequencyHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbInstallerFrequencyHelp.EditValue = global::FenlaVio.Properties.Resources.popup_help;
            this.pbInstallerFrequencyHelp.Location = new System.Drawing.Point(516, 132);
            this.pbInstallerFrequencyHelp.Name = "pbInstallerFrequencyHelp";
            this.pbInstallerFrequencyHelp.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pbInstallerFrequencyHelp.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pbInstallerFrequencyHelp.Properties.ZoomAccelerationFactor = 1D;
            this.pbInstallerFrequencyHelp.Size = new System.Drawing.Size(20, 38);
            this.pbInstallerFrequencyHelp.StyleController = this.lcDatabaseSettings;
            this.pbInstallerFrequencyHelp.TabIndex = 86;
            this.pbInstallerFrequencyHelp.ToolTipController = this.ttController;
            // 
            // lblDeployInstallerData
            // 
            this.lblDeployInstallerData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lblDeployInstallerData.Appearance.Options.UseFont = true;
            this.lblDeployInstallerData.AutoEllipsis = true;
            this.lblDeployInstallerData.Location = new System.Drawing.Point(244, 190);
            this.lblDeployInstallerData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblDeployInstallerData.Name = "lblDeployInstallerData";
            this.lblDeployInstallerData.Size = new System.Drawing.Size(79, 19);
            this.lblDeployInstallerData.StyleController = this.lcDatabaseSettings;
            this.lblDeployInstallerData.TabIndex = 85;
            this.lblDeployInstallerData.Text = "Not available";
            // 
            // lStatus
            // 
            this.lStatus.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lStatus.Appearance.Options.UseFont = true;
            this.lStatus.AutoEllipsis = true;
            this.lStatus.Location = new System.Drawing.Point(244, 229);
            this.lStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lStatus.Name = "lStatus";
            this.lStatus.Size = new System.Drawing.Size(36, 19);
            this.lStatus.StyleController = this.lcDatabaseSettings;
            this.lStatus.TabIndex = 84;
            this.lStatus.Text = "Never";
            // 
            // bUpdateClientInstaller
            // 
            this.bUpdateClientInstaller.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bUpdateClientInstaller.Appearance.Options.UseFont = true;
            this.bUpdateClientInstaller.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bUpdateClientInstaller.Location = new System.Drawing.Point(556, 132);
            this.bUpdateClientInstaller.MaximumSize = new System.Drawing.Size(149, 29);
            this.bUpdateClientInstaller.MinimumSize = new System.Drawing.Size(149, 38);
            this.bUpdateClientInstaller.Name = "bUpdateClientInstaller";
            this.bUpdateClientInstaller.Size = new System.Drawing.Size(149, 38);
            this.bUpdateClientInstaller.StyleController = this.lcDatabaseSettings;
            this.bUpdateClientInstaller.TabIndex = 83;
            this.bUpdateClientInstaller.Text = "Update now";
            this.bUpdateClientInstaller.Click += new System.EventHandler(this.bUpdateClientInstaller_Click);
            // 
            // leInstallerFrequency
            // 
            this.leInstallerFrequency.Location = new System.Drawing.Point(244, 132);
            this.leInstallerFrequency.MinimumSize = new System.Drawing.Size(0, 34);
            this.leInstallerFrequency.Name = "leInstallerFrequency";
            this.leInstallerFrequency.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.leInstallerFrequency.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.leInstallerFrequency.Properties.Appearance.Options.UseFont = true;
            this.leInstallerFrequency.Properties.Appearance.Options.UseForeColor = true;
            this.leInstallerFrequency.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.leInstallerFrequency.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.leInstallerFrequency.Properties.AppearanceDisabled.Options.UseFont = true;
            this.leInstallerFrequency.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.leInstallerFrequency.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.leInstallerFrequency.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.leInstallerFrequency.Properties.AppearanceDropDown.Options.UseFont = true;
            this.leInstallerFrequency.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.leInstallerFrequency.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.leInstallerFrequency.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.leInstallerFrequency.Properties.AppearanceFocused.Options.UseFont = true;
            this.leInstallerFrequency.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.leInstallerFrequency.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.leInstallerFrequency.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.leInstallerFrequency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leInstallerFrequency.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "Key", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value")});
            this.leInstallerFrequency.Properties.DisplayMember = "Value";
            this.leInstallerFrequency.Properties.NullText = "";
            this.leInstallerFrequency.Properties.ShowFooter = false;
            this.leInstallerFrequency.Properties.ShowHeader = false;
            this.leInstallerFrequency.Properties.ValueMember = "Key";
            this.leInstallerFrequency.Size = new System.Drawing.Size(252, 34);
            this.leInstallerFrequency.StyleController = this.lcDatabaseSettings;
            this.leInstallerFrequency.TabIndex = 81;
            this.leInstallerFrequency.EditValueChanged += new System.EventHandler(this.InstallerFrequency_EditValueChanged);
            // 
            // lcClientInstallerHeader
            // 
            this.lcClientInstallerHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcClientInstallerHeader.Appearance.Options.UseFont = true;
            this.lcClientInstallerHeader.Location = new System.Drawing.Point(33, 30);
            this.lcClientInstallerHeader.Name = "lcClientInstallerHeader";
            this.lcClientInstallerHeader.Size = new System.Drawing.Size(133, 23);
            this.lcClientInstallerHeader.StyleController = this.lcDatabaseSettings;
            this.lcClientInstallerHeader.TabIndex = 80;
            this.lcClientInstallerHeader.Text = "Client Installation";
            // 
            // teUserLocalAdmin
            // 
            this.teUserLocalAdmin.Location = new System.Drawing.Point(244, 395);
            this.teUserLocalAdmin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.teUserLocalAdmin.MinimumSize = new System.Drawing.Size(0, 34);
            this.teUserLocalAdmin.Name = "teUserLocalAdmin";
            this.teUserLocalAdmin.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.teUserLocalAdmin.Properties.Appearance.Options.UseFont = true;
            this.teUserLocalAdmin.Size = new System.Drawing.Size(415, 34);
            this.teUserLocalAdmin.StyleController = this.lcDatabaseSettings;
            this.teUserLocalAdmin.TabIndex = 44;
            this.teUserLocalAdmin.Leave += new System.EventHandler(this.txtUserLocalAdmin_Leave);
            // 
            // lcDeploymentCredentials
            // 
            this.lcDeploymentCredentials.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcDeploymentCredentials.Appearance.Options.UseFont = true;
            this.lcDeploymentCredentials.Location = new System.Drawing.Point(33, 293);
            this.lcDeploymentCredentials.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lcDeploymentCredentials.Name = "lcDeploymentCredentials";
            this.lcDeploymentCredentials.Size = new System.Drawing.Size(183, 23);
            this.lcDeploymentCredentials.StyleController = this.lcDatabaseSettings;
            this.lcDeploymentCredentials.TabIndex = 43;
            this.lcDeploymentCredentials.Text = "Deployment Credentials";
            // 
            // teUserRemoteAdmin
            // 
            this.teUserRemoteAdmin.Location = new System.Drawing.Point(244, 341);
            this.teUserRemoteAdmin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.teUserRemoteAdmin.MinimumSize = new System.Drawing.Size(0, 34);
            this.teUserRemoteAdmin.Name = "teUserRemoteAdmin";
            this.teUserRemoteAdmin.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.teUserRemoteAdmin.Properties.Appearance.Options.UseFont = true;
            this.teUserRemoteAdmin.Size = new System.Drawing.Size(414, 34);
            this.teUserRemoteAdmin.StyleController = this.lcDatabaseSettings;
            this.teUserRemoteAdmin.TabIndex = 42;
            this.teUserRemoteAdmin.Leave += new System.EventHandler(this.txtUserRemoteAdmin_Leave);
            // 
            // bDeleteToken
            // 
            this.bDeleteToken.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bDeleteToken.Appearance.Options.UseFont = true;
            this.bDeleteToken.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bDeleteToken.Location = new System.Drawing.Point(581, 748);
            this.bDeleteToken.MaximumSize = new System.Drawing.Size(149, 0);
            this.bDeleteToken.MinimumSize = new System.Drawing.Size(149, 38);
            this.bDeleteToken.Name = "bDeleteToken";
            this.bDeleteToken.Size = new System.Drawing.Size(149, 38);
            this.bDeleteToken.StyleController = this.lcDatabaseSettings;
            this.bDeleteToken.TabIndex = 5;
            this.bDeleteToken.Text = "Delete package";
            this.bDeleteToken.Click += new System.EventHandler(this.DeleteToken_Click);
            // 
            // lcPackageDescription
            // 
            this.lcPackageDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcPackageDescription.Appearance.Options.UseFont = true;
            this.lcPackageDescription.Location = new System.Drawing.Point(33, 522);
            this.lcPackageDescription.Name = "lcPackageDescription";
            this.lcPackageDescription.Size = new System.Drawing.Size(656, 19);
            this.lcPackageDescription.StyleController = this.lcDatabaseSettings;
            this.lcPackageDescription.TabIndex = 40;
            this.lcPackageDescription.Text = "The following authentication packages can be used to connect new clients with Nort" +
    "hwind Admin Center:";
            // 
            // lcAuthPackagesHeader
            // 
            this.lcAuthPackagesHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcAuthPackagesHeader.Appearance.Options.UseFont = true;
            this.lcAuthPackagesHeader.Location = new System.Drawing.Point(33, 474);
            this.lcAuthPackagesHeader.Name = "lcAuthPackagesHeader";
            this.lcAuthPackagesHeader.Size = new System.Drawing.Size(188, 23);
            this.lcAuthPackagesHeader.StyleController = this.lcDatabaseSettings;
            this.lcAuthPackagesHeader.TabIndex = 38;
            this.lcAuthPackagesHeader.Text = "Authentication Packages";
            // 
            // lcgDatabaseSettings
            // 
            this.lcgDatabaseSettings.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcgDatabaseSettings.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lcgDatabaseSettings.AppearanceItemCaption.Options.UseFont = true;
            this.lcgDatabaseSettings.AppearanceItemCaption.Options.UseForeColor = true;
            this.lcgDatabaseSettings.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgDatabaseSettings.GroupBordersVisible = false;
            this.lcgDatabaseSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciAuthPackagesHeader,
            this.lciPackageDescription,
            this.lciDeleteTokens,
            this.lciRemoteUser,
            this.lciDeploymentCredentialHeader,
            this.lciLocalUser,
            this.lciClientInstallationHeader,
            this.lciCheckInstaller,
            this.lciCurrentVersion,
            this.lciLastUpdated,
            this.lciUpdateFrequencyPopupHelp,
            this.lciRemoteHelp,
            this.lciLocalHelp,
            this.lciTokens,
            this.lciInstallerType,
            this.lciUpdateButton,
            this.emptySpaceItem1,
            this.lciInstallerTypeHelp});
            this.lcgDatabaseSettings.Location = new System.Drawing.Point(0, 0);
            this.lcgDatabaseSettings.Name = "Root";
            this.lcgDatabaseSettings.OptionsItemText.TextToControlDistance = 20;
            this.lcgDatabaseSettings.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            this.lcgDatabaseSettings.Size = new System.Drawing.Size(763, 819);
            this.lcgDatabaseSettings.TextVisible = false;
            // 
            // lciAuthPackagesHeader
            // 
            this.lciAuthPackagesHeader.Control = this.lcAuthPackagesHeader;
            this.lciAuthPackagesHeader.Location = new System.Drawing.Point(0, 419);
            this.lciAuthPackagesHeader.Name = "lciAuthPackagesHeader";
            this.lciAuthPackagesHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciAuthPackagesHeader.Size = new System.Drawing.Size(717, 73);
            this.lciAuthPackagesHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciAuthPackagesHeader.TextVisible = false;
            // 
            // lciPackageDescription
            // 
            this.lciPackageDescription.Control = this.lcPackageDescription;
            this.lciPackageDescription.Location = new System.Drawing.Point(0, 492);
            this.lciPackageDescription.Name = "lciPackageDescription";
            this.lciPackageDescription.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciPackageDescription.Size = new System.Drawing.Size(717, 39);
            this.lciPackageDescription.TextSize = new System.Drawing.Size(0, 0);
            this.lciPackageDescription.TextVisible = false;
            // 
            // lciDeleteTokens
            // 
            this.lciDeleteTokens.Control = this.bDeleteToken;
            this.lciDeleteTokens.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciDeleteTokens.Location = new System.Drawing.Point(0, 718);
            this.lciDeleteTokens.Name = "lciDeleteTokens";
            this.lciDeleteTokens.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciDeleteTokens.Size = new System.Drawing.Size(717, 58);
            this.lciDeleteTokens.TextSize = new System.Drawing.Size(0, 0);
            this.lciDeleteTokens.TextVisible = false;
            // 
            // lciRemoteUser
            // 
            this.lciRemoteUser.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciRemoteUser.AppearanceItemCaption.Options.UseFont = true;
            this.lciRemoteUser.Control = this.teUserRemoteAdmin;
            this.lciRemoteUser.Location = new System.Drawing.Point(0, 311);
            this.lciRemoteUser.Name = "lciRemoteUser";
            this.lciRemoteUser.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciRemoteUser.Size = new System.Drawing.Size(645, 54);
            this.lciRemoteUser.Text = "Remote user with admin rights:";
            this.lciRemoteUser.TextSize = new System.Drawing.Size(191, 19);
            // 
            // lciDeploymentCredentialHeader
            // 
            this.lciDeploymentCredentialHeader.Control = this.lcDeploymentCredentials;
            this.lciDeploymentCredentialHeader.Location = new System.Drawing.Point(0, 238);
            this.lciDeploymentCredentialHeader.Name = "lciDeploymentCredentialHeader";
            this.lciDeploymentCredentialHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciDeploymentCredentialHeader.Size = new System.Drawing.Size(717, 73);
            this.lciDeploymentCredentialHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciDeploymentCredentialHeader.TextVisible = false;
            // 
            // lciLocalUser
            // 
            this.lciLocalUser.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciLocalUser.AppearanceItemCaption.Options.UseFont = true;
            this.lciLocalUser.Control = this.teUserLocalAdmin;
            this.lciLocalUser.Location = new System.Drawing.Point(0, 365);
            this.lciLocalUser.Name = "lciLocalUser";
            this.lciLocalUser.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciLocalUser.Size = new System.Drawing.Size(646, 54);
            this.lciLocalUser.Text = "Local user with admin rights:";
            this.lciLocalUser.TextSize = new System.Drawing.Size(191, 19);
            // 
            // lciClientInstallationHeader
            // 
            this.lciClientInstallationHeader.Control = this.lcClientInstallerHeader;
            this.lciClientInstallationHeader.Location = new System.Drawing.Point(0, 0);
            this.lciClientInstallationHeader.Name = "lciClientInstallationHeader";
            this.lciClientInstallationHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 15);
            this.lciClientInstallationHeader.Size = new System.Drawing.Size(717, 48);
            this.lciClientInstallationHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciClientInstallationHeader.TextVisible = false;
            // 
            // lciCheckInstaller
            // 
            this.lciCheckInstaller.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciCheckInstaller.AppearanceItemCaption.Options.UseFont = true;
            this.lciCheckInstaller.Control = this.leInstallerFrequency;
            this.lciCheckInstaller.Location = new System.Drawing.Point(0, 102);
            this.lciCheckInstaller.Name = "lciCheckInstaller";
            this.lciCheckInstaller.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciCheckInstaller.Size = new System.Drawing.Size(483, 58);
            this.lciCheckInstaller.Text = "Update the installer";
            this.lciCheckInstaller.TextSize = new System.Drawing.Size(191, 19);
            // 
            // lciCurrentVersion
            // 
            this.lciCurrentVersion.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciCurrentVersion.AppearanceItemCaption.Options.UseFont = true;
            this.lciCurrentVersion.Control = this.lblDeployInstallerData;
            this.lciCurrentVersion.Location = new System.Drawing.Point(0, 160);
            this.lciCurrentVersion.Name = "lciCurrentVersion";
            this.lciCurrentVersion.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciCurrentVersion.Size = new System.Drawing.Size(717, 39);
            this.lciCurrentVersion.Text = "Current version:";
            this.lciCurrentVersion.TextSize = new System.Drawing.Size(191, 19);
            // 
            // lciLastUpdated
            // 
            this.lciLastUpdated.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciLastUpdated.AppearanceItemCaption.Options.UseFont = true;
            this.lciLastUpdated.Control = this.lStatus;
            this.lciLastUpdated.Location = new System.Drawing.Point(0, 199);
            this.lciLastUpdated.Name = "lciLastUpdated";
            this.lciLastUpdated.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciLastUpdated.Size = new System.Drawing.Size(717, 39);
            this.lciLastUpdated.Text = "Last updated:";
            this.lciLastUpdated.TextSize = new System.Drawing.Size(191, 19);
            // 
            // lciUpdateFrequencyPopupHelp
            // 
            this.lciUpdateFrequencyPopupHelp.Control = this.pbInstallerFrequencyHelp;
            this.lciUpdateFrequencyPopupHelp.Location = new System.Drawing.Point(483, 102);
            this.lciUpdateFrequencyPopupHelp.Name = "lciUpdateFrequencyPopupHelp";
            this.lciUpdateFrequencyPopupHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciUpdateFrequencyPopupHelp.Size = new System.Drawing.Size(40, 58);
            this.lciUpdateFrequencyPopupHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciUpdateFrequencyPopupHelp.TextVisible = false;
            // 
            // lciRemoteHelp
            // 
            this.lciRemoteHelp.Control = this.pbRemoteUser;
            this.lciRemoteHelp.Location = new System.Drawing.Point(645, 311);
            this.lciRemoteHelp.Name = "lciRemoteHelp";
            this.lciRemoteHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciRemoteHelp.Size = new System.Drawing.Size(72, 54);
            this.lciRemoteHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciRemoteHelp.TextVisible = false;
            // 
            // lciLocalHelp
            // 
            this.lciLocalHelp.Control = this.pbLocalUser;
            this.lciLocalHelp.Location = new System.Drawing.Point(646, 365);
            this.lciLocalHelp.MinSize = new System.Drawing.Size(24, 24);
            this.lciLocalHelp.Name = "lciLocalHelp";
            this.lciLocalHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciLocalHelp.Size = new System.Drawing.Size(71, 54);
            this.lciLocalHelp.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciLocalHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciLocalHelp.TextVisible = false;
            // 
            // lciTokens
            // 
            this.lciTokens.Control = this.gcTokens;
            this.lciTokens.Location = new System.Drawing.Point(0, 531);
            this.lciTokens.Name = "lciTokens";
            this.lciTokens.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciTokens.Size = new System.Drawing.Size(717, 187);
            this.lciTokens.TextSize = new System.Drawing.Size(0, 0);
            this.lciTokens.TextVisible = false;
            // 
            // lciInstallerType
            // 
            this.lciInstallerType.Control = this.lueInstallerType;
            this.lciInstallerType.Location = new System.Drawing.Point(0, 48);
            this.lciInstallerType.Name = "lciInstallerType";
            this.lciInstallerType.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciInstallerType.Size = new System.Drawing.Size(483, 54);
            this.lciInstallerType.Text = "Type of installer:";
            this.lciInstallerType.TextSize = new System.Drawing.Size(191, 19);
            // 
            // lciUpdateButton
            // 
            this.lciUpdateButton.Control = this.bUpdateClientInstaller;
            this.lciUpdateButton.Location = new System.Drawing.Point(523, 102);
            this.lciUpdateButton.Name = "lciUpdateButton";
            this.lciUpdateButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciUpdateButton.Size = new System.Drawing.Size(194, 58);
            this.lciUpdateButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciUpdateButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciUpdateButton.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(523, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(194, 54);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiInvalidate});
            this.cmsMain.Name = "_cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(126, 26);
            this.cmsMain.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuOpening);
            // 
            // tsmiInvalidate
            // 
            this.tsmiInvalidate.Name = "tsmiInvalidate";
            this.tsmiInvalidate.Size = new System.Drawing.Size(125, 22);
            this.tsmiInvalidate.Text = "Invalidate";
            this.tsmiInvalidate.Click += new System.EventHandler(this.DeleteTokenClick);
            // 
            // pbInstallerTypeHelp
            // 
            this.pbInstallerTypeHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbInstallerTypeHelp.EditValue = global::FenlaVio.Properties.Resources.popup_help;
            this.pbInstallerTypeHelp.Location = new System.Drawing.Point(516, 78);
            this.pbInstallerTypeHelp.Name = "pbInstallerTypeHelp";
            this.pbInstallerTypeHelp.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pbInstallerTypeHelp.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pbInstallerTypeHelp.Properties.ZoomAccelerationFactor = 1D;
            this.pbInstallerTypeHelp.Size = new System.Drawing.Size(20, 34);
            this.pbInstallerTypeHelp.StyleController = this.lcDatabaseSettings;
            this.pbInstallerTypeHelp.TabIndex = 90;
            this.pbInstallerTypeHelp.ToolTipController = this.ttController;
            // 
            // lciInstallerTypeHelp
            // 
            this.lciInstallerTypeHelp.Control = this.pbInstallerTypeHelp;
            this.lciInstallerTypeHelp.Location = new System.Drawing.Point(483, 48);
            this.lciInstallerTypeHelp.Name = "lciInstallerTypeHelp";
            this.lciInstallerTypeHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciInstallerTypeHelp.Size = new System.Drawing.Size(40, 54);
            this.lciInstallerTypeHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciInstallerTypeHelp.TextVisible = false;
            // 
            // DeployControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControl);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "DeployControl";
            this.Size = new System.Drawing.Size(788, 833);
            this.xtraScrollableControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcDatabaseSettings)).EndInit();
            this.lcDatabaseSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueInstallerType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTokens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTokens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLocalUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRemoteUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInstallerFrequencyHelp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leInstallerFrequency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUserLocalAdmin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUserRemoteAdmin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDatabaseSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAuthPackagesHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteTokens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeploymentCredentialHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClientInstallationHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCheckInstaller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCurrentVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLastUpdated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateFrequencyPopupHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTokens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInstallerType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.cmsMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbInstallerTypeHelp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInstallerTypeHelp)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
