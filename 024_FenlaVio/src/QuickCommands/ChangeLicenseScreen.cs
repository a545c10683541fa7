/*
 * Lets the user pick or add a license key and confirm it for a given number of computers. The
 * first load hooks the parent form's Closing event, and LoadData fills the combo with the server's
 * non-trial licenses and selects the key stored in the application configuration. Each selection
 * change copies the combo text into that configuration entry and enables Change only while the
 * entry is non-empty. Change copies the text into LicenseKey and, through its OK DialogResult,
 * ends the hosting dialog. The plus button registers a new key, selects it and reloads the list.
 */
using BranoMex.Contracts;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using FenlaVio.Context;
using FenlaVio.Extensions;
using FenlaVio.Screens.Settings;
using FenlaVio.Screens.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace FenlaVio.QuickCommands
{
    internal sealed partial class ChangeLicenseScreen : SaveScreen
    {
        /// <summary>
        /// Looked up once in the constructor; the combo writes its text into this entry's Value.
        /// </summary>
        private readonly Configuration<ApplicationConfigEntry>.ConfigurationEntry _enterpriseKeyConfig;

        public override Control FirstControl => bChangeLicense;

        /// <summary>
        /// Set only by the Change button and stays null if the screen is closed any other way.
        /// </summary>
        public string LicenseKey { get; private set; }

        public ChangeLicenseScreen(IGuiContext context, int computersCount)
            : base(context)
        {
            InitializeComponent();
            lComputersNumber.Text = computersCount.ToString();

            _enterpriseKeyConfig = GuiContext.Proxy.ApplicationConfiguration[ApplicationConfigEntry.System.EnterpriseKey];
            SetBestSize(463, 300);
        }

        private void LoadKeys()
        {
            var result = GuiContext.Proxy.Executor.Execute(s => s.GetLicensesWithoutTrial());
            // A license is kept only if its status is none of NoDevices, PotentiallyExceeded or
            // Cancel; for example, a PotentiallyExceeded entry makes the negated first clause true
            // and is removed.
            result.RemoveAll(entry => !(entry.LicenseStatus != LicenseInfoSubType.NoDevices && entry.LicenseStatus != LicenseInfoSubType.PotentiallyExceeded) || entry.LicenseStatus == LicenseInfoSubType.Cancel);
            var keys = result.Select(x => x.LicenseKey).ToList();

            // The stored key is read before the list is rebuilt so that it can be selected again
            // afterwards.
            var selectedKey = _enterpriseKeyConfig.Value;
            cbEnterpriseKeys.Properties.Items.Clear();
            var items = cbEnterpriseKeys.Properties.Items;
            items.BeginUpdate();
            try
            {
                items.AddRange(keys);
            }
            finally
            {
                items.EndUpdate();
            }
            cbEnterpriseKeys.SelectedItem = selectedKey;
        }

        private void ParentForm_Closing(object sender, CancelEventArgs e)
        {
            if (!cbEnterpriseKeys.Text.Equals(_enterpriseKeyConfig.Value))
            {
                SaveApplicationConfiguration(ApplicationConfigEntry.System.EnterpriseKey, _enterpriseKeyConfig.Value);
            }
        }

        private void UpdateEnableCreation()
        {
            // Depends on the configuration value rather than on the combo text; the two match
            // after each SaveEnterpriseDefaultKey.
            bChangeLicense.Enabled = !string.IsNullOrEmpty(_enterpriseKeyConfig.Value);
        }

        private void ChangeLicenseClick(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult OK, so the hosting dialog can read
            // LicenseKey once this handler has run.
            LicenseKey = cbEnterpriseKeys.Text;
        }

        private void Back_Click(object sender, EventArgs e)
        {
            ParentForm?.Close();
        }

        private void EnterpriseKeys_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the Plus button is handled here; the other button keeps its default behaviour.
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
                return;

            try
            {
                string license;
                int licenseType;
                if (Dialogs.EnterLicenseDialog.GetNewLicense(GuiContext, out license, out licenseType))
                {
                    // Order matters: the key is registered on the server first, then the text
                    // becomes the stored default, and LoadKeys refills the list so that it
                    // contains the new key.
                    GuiContext.ChangeGuiControls(_ =>
                    {
                        GuiContext.Proxy.Executor.Execute(s => s.AddIfNotExistLicense(license, (LicenseType)licenseType));
                        cbEnterpriseKeys.Text = license;

                        SaveEnterpriseDefaultKey();
                        LoadKeys();
                    }, null);
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog or the server call are shown and logged, not rethrown.
                GuiContext.ShowError(ex.Message);
                GuiContext.Tools.LogException(ex);
            }
        }

        private void EnterpriseKeys_SelectedValueChanged(object sender, EventArgs e)
        {
            SaveEnterpriseDefaultKey();
        }

        private void SaveEnterpriseDefaultKey()
        {
            _enterpriseKeyConfig.Value = cbEnterpriseKeys.Text;
            UpdateEnableCreation();
        }

        protected override void LoadData()
        {
            LoadKeys();
            UpdateEnableCreation();
        }

        protected override void LoadLanguage()
        {
            lKeyHeader.Text = GuiContext.Tools.GetString(Localization.ChangeLicenseScreen.KeyHeader, GuiContext.EAMName);
            lciKeyHeader.Text = GuiContext.Tools.GetString(Localization.ChangeLicenseScreen.Key);
            lciSelectedComputers.Text = GuiContext.Tools.GetString(Localization.ChangeLicenseScreen.NumberComputers);
            bChangeLicense.Text = GuiContext.Tools.GetString(Localization.ChangeLicenseScreen.Change);
            bBack.Text = GuiContext.Tools.GetString(Localization.XtraForm.Close);
            foreach (DevExpress.XtraEditors.Controls.EditorButton item in cbEnterpriseKeys.Properties.Buttons)
            {
                // Sets the tooltip on the first Plus button only.
                if (item.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Plus) continue;
                item.ToolTip = GuiContext.Tools.GetString(Localization.ChangeLicenseScreen.AddKeyTooltip);
                break;
            }
        }

        protected override void OnFirstLoad()
        {
            // Hooked here rather than in the constructor, since ParentForm is null until the
            // screen is placed on a form.
            ParentForm.Closing += ParentForm_Closing;

            base.OnFirstLoad();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The panel is re-centred after every resize.
            pMain?.CentreInParent();
        }
    }
}
