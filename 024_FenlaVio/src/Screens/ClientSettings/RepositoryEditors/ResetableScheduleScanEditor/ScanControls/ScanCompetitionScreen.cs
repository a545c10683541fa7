/*
 * Edits a scan completion settings object in place. The constructor stores the shared context and
 * the settings. OnLoad replaces the radio group items with one item per infection action, each
 * holding the enum value and a localized caption, then shows the stored action and shutdown flag.
 * Save writes the selected action back as an int, along with the checkbox state, and returns true.
 * Resizing keeps the main panel centred.
 */
using System;
using System.Windows.Forms;
using BranoMex.Common;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using FenlaVio.Context;
using FenlaVio.Localization;
using Gui.Controls.Extensions;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor.ScanControls
{
    internal partial class ScanCompetitionScreen : DevExpress.XtraEditors.XtraUserControl, ISaveUserControl
    {
        private readonly ScanComletionSettings _scanComletionSettings;
        private readonly GuiContext _context;

        public ScanCompetitionScreen(GuiContext context, ScanComletionSettings scanComletionSettings)
        {
            Contract.NotNull(new { context, scanComletionSettings });

            _context = context;
            _scanComletionSettings = scanComletionSettings;
            InitializeComponent();
        }

        #region Private members

        private void LoadLanguage()
        {
            _ckhEditShutdown.Text = _context.Tools.GetString(ScanEndDialog.ShutdownPc);
            gcScanCompetitionSettings.Text = _context.Tools.GetString(ScanEndDialog.WhenScanFinish);
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The action array and the caption array are paired by index, so a new action needs
            // its caption at the same position in the other array.
            var scanActions = new object[] { InfectScanAction.ReportOnly, InfectScanAction.Quarantine, InfectScanAction.Delete };
            var scanActionLangStrings = new[]
            {
                _context.Tools.GetString(ScanEndDialog.ReportDetectedSetting),
                _context.Tools.GetString(ScanEndDialog.QuarantineDetectedSetting),
                _context.Tools.GetString(ScanEndDialog.DeleteDetectedSetting)
            };

            // This drops the designer-time items, whose values are null, so only enum-valued items
            // remain to match EditValue.
            this.rgScanSettings.Properties.Items.Clear();

            for (var i = 0; i < scanActions.Length; i++)
            {
                this.rgScanSettings.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(scanActions[i], scanActionLangStrings[i]));
            }

            // The stored int is cast to the enum so that it equals the boxed enum values held by
            // the items.
            this.rgScanSettings.EditValue = (InfectScanAction) _scanComletionSettings.InfectionAction;
            _ckhEditShutdown.Checked = _scanComletionSettings.ShutdownComputer;
            LoadLanguage();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // A resize can arrive before InitializeComponent has created the panel.
            if (_pMain != null)
            {
                _pMain.CentreInParent();
            }
        }

        #region ISaveUserControl

        public bool Save()
        {

            // The selected item's value is unboxed as the enum first, then stored as its
            // underlying int.
            _scanComletionSettings.InfectionAction = (int)(InfectScanAction)this.rgScanSettings.EditValue;
            _scanComletionSettings.ShutdownComputer = _ckhEditShutdown.Checked;

            return true;
        }

        #endregion
    }
}
