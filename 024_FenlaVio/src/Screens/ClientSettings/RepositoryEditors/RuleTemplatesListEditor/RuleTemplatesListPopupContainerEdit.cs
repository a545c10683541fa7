/*
 * Configures a popup container editor whose edit value is a List<RuleEntry> edited in a
 * RuleTemplatesListContainerControl. Opening the popup copies the current value into the list
 * control. Accepting the popup reads the list back as the new value. The display text shows the
 * entry count, and a Reset button asks the inheritance owner to reset the active settings. Bold
 * text marks a value that is not inherited.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using BranoMex.Entities.Communication.ComputerSettings;
using RuleEntry = BranoMex.Entities.Communication.ComputerSettings.RuleEntry;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.RuleTemplatesListEditor
{
  public sealed class RuleTemplatesListPopupContainerEdit : RepositoryItemPopupContainerEdit, IInheritanceRepositoryItem
    {
        private readonly ISupportInheritance _supportInheritance;

        public RuleTemplatesListPopupContainerEdit(IGuiContext context, ISupportInheritance supportInheritance, List<RuleEntry> ruleEntries)
        {
            _supportInheritance = supportInheritance;
            // The default buttons are replaced by a combo glyph and a Reset button. The Reset
            // button is later recognised only by its caption, so the caption must stay "Reset".
            Buttons.Clear();
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Image = Properties.Resources.comboboxButton });
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Image = Properties.Resources.reset_16x16, Caption = @"Reset", ToolTip = context.Tools.GetString(SettingsRepositories.ResetToOriginalToolTip) });
            // With outer clicks ignored, the popup closes only through its own OK and Cancel
            // buttons.
            CloseOnOuterMouseClick = false;
            PopupControl = new RuleTemplatesListContainerControl(context, ruleEntries);
            QueryDisplayText += PathPopupContainerEdit_QueryDisplayText;
            CloseUp += PathPopupContainerEdit_CloseUp;
            QueryPopUp += PathPopupContainerEdit_QueryPopUp;
            ButtonClick += WhiteListPopupContainerEdit_ButtonClick;
            ShowPopupCloseButton = false;
            PopupFormMinSize = new Size(600, 520);
        }
        private void WhiteListPopupContainerEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Caption.Equals(@"Reset"))
                _supportInheritance.ResetActiveSettings();
        }

        private void PathPopupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
        {
            var popupContainerEdit = sender as PopupContainerEdit;
            var containerControl = PopupControl as RuleTemplatesListContainerControl;
            // A null or non-list edit value opens the editor with an empty list.
            var editValue = (popupContainerEdit?.EditValue as List<RuleEntry>) ?? new List<RuleEntry>();

            // The popup gets a new list, so adding or removing entries there leaves the edit
            // value's list untouched until the popup is accepted. The entry objects themselves are
            // still shared.
            containerControl?.SetRuleTemplateEntries(new List<RuleEntry>(editValue));
        }

        private void PathPopupContainerEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            // On cancel, e.Value keeps the original edit value.
            if (!e.AcceptValue) return;
            var containerControl = PopupControl as RuleTemplatesListContainerControl;
            e.Value = containerControl?.GetRuleTemplateEntries();

        }

        private void PathPopupContainerEdit_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            var stringEditValue = e.EditValue as List<RuleEntry>;
            var numOfEntries = 0;

            if (stringEditValue != null)
            {
                numOfEntries = stringEditValue.Count;
            }

            // A count of 1 gives "1 entry", 3 gives "3 entries", and a null value gives "0
            // entries".
            e.DisplayText = $@"{numOfEntries} {(numOfEntries == 1 ? @"entry" : @"entries")}";
        }

        public void IsInherited(bool isInherited)
        {
            // Inherited values use regular text, and locally set values are shown in bold.
            Appearance.FontStyleDelta = isInherited ? FontStyle.Regular : FontStyle.Bold;
        }
    }
}
