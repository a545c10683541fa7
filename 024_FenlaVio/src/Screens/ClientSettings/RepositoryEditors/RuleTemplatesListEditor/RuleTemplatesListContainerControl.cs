/*
 * Hosts the rule template list editor inside a popup with OK and Cancel buttons. The list control
 * fills the main panel and reads and writes the rule entries for its owning popup edit. OK closes
 * the popup and accepts the value, and Cancel discards it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BranoMex.Entities.Communication.ComputerSettings;
using RuleEntry = BranoMex.Entities.Communication.ComputerSettings.RuleEntry;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Localization;
using DevExpress.XtraEditors;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.RuleTemplatesListEditor
{
    public partial class RuleTemplatesListContainerControl : PopupContainerControl
    {
        private readonly IGuiContext _context;
        private readonly RuleTemplatesListUserControl _ruleListUserControl;
        private PanelControl pButtons;
        private PanelControl pMain;
        private CustomButton bSave;
        private CustomButton bCancel;

        public RuleTemplatesListContainerControl(IGuiContext context, List<RuleEntry> ruleEntries)
        {
            // InitializeComponent must run first because it creates pMain, which receives the list
            // control.
            InitializeComponent();
            _ruleListUserControl = new RuleTemplatesListUserControl(context, ruleEntries);
            pMain.Controls.Add(_ruleListUserControl);
            _ruleListUserControl.Dock = DockStyle.Fill;
            _context = context;
            LoadLanguage();
        }

        /// <summary>
        /// Besides applying the localized button captions, this moves both buttons 20 px up and
        /// shifts them left, Cancel by 58 px and OK by 113 px.
        /// </summary>
        private void LoadLanguage()
        {
            pMain.Height -= 20;
            bCancel.Text = _context.Tools.GetString(FenlaVio.Localization.Common.Cancel);
            bSave.Text = _context.Tools.GetString(FenlaVio.Localization.Common.Ok);
            bCancel.Location = new System.Drawing.Point(bCancel.Location.X - 58, bCancel.Location.Y - 20);
            bSave.Location = new System.Drawing.Point(bSave.Location.X - 113, bSave.Location.Y - 20);
        }

        public List<RuleEntry> GetRuleTemplateEntries()
        {
            return _ruleListUserControl.GetRuleTemplateList();
        }
        public void SetRuleTemplateEntries(List<RuleEntry> ruleEntries)
        {
            _ruleListUserControl.SetRuleTemplateList(ruleEntries);
        }
        private void Save_Click(object sender, System.EventArgs e)
        {
            // ClosePopup closes with acceptance, so the owning edit's CloseUp handler reads the
            // list back from this control.
            OwnerEdit.ClosePopup();
        }

        private void Cancel_Click(object sender, System.EventArgs e)
        {
            // CancelPopup closes without acceptance, so the edit value stays unchanged.
            OwnerEdit.CancelPopup();
        }


    }
}
