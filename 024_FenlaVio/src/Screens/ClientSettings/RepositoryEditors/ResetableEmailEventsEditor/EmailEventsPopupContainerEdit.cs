/*
 * Implements a grid repository editor that edits a list of EmailEventType in a popup. One
 * EmailEventsViewModel, seeded from the constructor's entries, is shared with the popup control.
 * Opening the popup copies the editor's value into the model. Closing with OK makes the model's
 * list the new value, and cancelling reloads the old value. The display text counts entries other
 * than those that EmailNotificationInternal.IsAllEvent matches. A Reset button and IsInherited
 * connect the editor to the settings-inheritance object.
 */
using FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces;
using System;
using System.Drawing;
using System.Linq;
using BranoMex.Entities.Communication.ComputerSettings;
using FenlaVio.Context;
using FenlaVio.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableEmailEventsEditor
{
    /// <summary>
    ///     Email Event editor in the EmailNotification tab.
    /// </summary>
    public sealed class EmailEventsPopupContainerEdit : RepositoryItemPopupContainerEdit, Interfaces.IInheritanceRepositoryItem
    {
        private readonly ISupportInheritance _supportInheritance;
        private readonly EmailEventsViewModel _eventsViewModel;

        /// <summary>
        /// E-mail event setting for Computer options.
        /// </summary>
        public EmailEventsPopupContainerEdit(IGuiContext context, ISupportInheritance supportInheritance, System.Collections.Generic.List<EmailEventType> eventEntries)
        {
            _supportInheritance = supportInheritance;
            // The default buttons are replaced. The Reset button is recognized later only by its
            // "Reset" caption, so that caption and the check in the click handler must stay the
            // same.
            Buttons.Clear();
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Image = Properties.Resources.comboboxButton });
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Image = Properties.Resources.reset_16x16, Caption = "Reset", ToolTip = context.Tools.GetString(SettingsRepositories.ResetToOriginalToolTip) });

            // Outside clicks don't close the popup, so only OK or Cancel end an edit session.
            CloseOnOuterMouseClick = false;
            _eventsViewModel = new EmailEventsViewModel(eventEntries);
            PopupControl = new EmailEventsListContainerControl(context, _eventsViewModel);
            QueryDisplayText += PathPopupContainerEdit_QueryDisplayText;
            CloseUp += PathPopupContainerEdit_CloseUp;
            QueryPopUp += PathPopupContainerEdit_QueryPopUp;
            ButtonClick += HostListPopupContainerEdit_ButtonClick;
            ShowPopupCloseButton = false;

            PopupSizeable = false;
            PopupFormSize = new System.Drawing.Size(330, 400);
        }

        private void HostListPopupContainerEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Any button other than Reset is ignored here.
            if (e.Button.Caption.Equals("Reset"))
            {
                _supportInheritance.ResetActiveSettings();
            }
        }

        private void PathPopupContainerEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var edit = sender as PopupContainerEdit;
            var hostListControl = PopupControl as EmailEventsListContainerControl;

            // The model is refreshed from the current value before every opening. If EditValue
            // isn't a List<EmailEventType>, null is passed to SetEvents.
            if (edit != null && hostListControl != null)
                hostListControl.SetHostEntries(edit.EditValue as System.Collections.Generic.List<EmailEventType>);
        }

        private void PathPopupContainerEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            // On cancel, the model is reset to e.Value, so edits made in this session don't carry
            // into the next opening. On accept, the model's list replaces e.Value.
            if (!e.AcceptValue)
            {
                var hostListControl = PopupControl as EmailEventsListContainerControl;
                if (hostListControl != null)
                    hostListControl.SetHostEntries(e.Value as System.Collections.Generic.List<EmailEventType>);
            }
            else
            {
                var hostListControl = PopupControl as EmailEventsListContainerControl;
                if (hostListControl != null)
                    e.Value = hostListControl.GetEventEntries();
            }
        }

        private void PathPopupContainerEdit_QueryDisplayText(object sender,
                                                             QueryDisplayTextEventArgs e)
        {
            var value = e.EditValue as System.Collections.Generic.List<EmailEventType>;
            var itemsCount = 0;
            if (value != null)
            {
                // Entries that IsAllEvent matches aren't counted. For example, three entries with
                // one match show "2 events", a single counted entry shows "1 event", and a null
                // value shows "0 events".
                itemsCount = value.Count(entry => !EmailNotificationInternal.IsAllEvent(entry));
            }
            e.DisplayText = string.Format("{0} {1}", itemsCount, itemsCount == 1 ? "event" : "events");
        }

        public void IsInherited(bool isInherited)
        {
            // Inherited values are shown in regular weight and locally set values in bold.
            var fontStyle = isInherited ? FontStyle.Regular : FontStyle.Bold;
            Appearance.FontStyleDelta = fontStyle;
        }
    }
}
