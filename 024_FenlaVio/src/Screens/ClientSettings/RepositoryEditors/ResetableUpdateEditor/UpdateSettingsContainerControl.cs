using System;
using System.Drawing;
using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Controls;
using DevExpress.XtraEditors;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableUpdateEditor
{
    /// <summary>
    /// Drop-down of the update schedule editor: the UpdateSettingsControl with OK and Cancel.
    /// OK closes the popup and accepts the schedule text; Cancel discards the edits.
    /// </summary>
    public class UpdateSettingsContainerControl : PopupContainerControl
    {
        private readonly UpdateSettingsControl _updateSettingsControl;
        private readonly PanelControl pButtons;
        private readonly CustomButton bSave;
        private readonly CustomButton bCancel;

        public UpdateSettingsContainerControl(string frequency)
        {
            var context = DevExpress.Mvvm.ServiceContainer.Default.GetService<IGuiContext>();
            _updateSettingsControl = new UpdateSettingsControl();
            // The designer size, taken before docking fits the control to this panel.
            var contentSize = _updateSettingsControl.Size;
            // Docking comes after the size is read; from here on the control follows the
            // container's size.
            _updateSettingsControl.Dock = DockStyle.Fill;
            bSave = new CustomButton { CustomStyle = CustomStyle.Invert, Size = new Size(130, 34), Location = new Point(110, 6), Text = context.Tools.GetString(Localization.Common.Ok) };
            bCancel = new CustomButton { CustomStyle = CustomStyle.Invert, Size = new Size(130, 34), Location = new Point(256, 6), Text = context.Tools.GetString(Localization.Common.Cancel) };
            bSave.Click += bSave_Click;
            bCancel.Click += bCancel_Click;
            pButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 46, BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder };
            pButtons.Controls.Add(bSave);
            pButtons.Controls.Add(bCancel);
            Appearance.BackColor = Color.White;
            // The fill control is added before the bottom panel. WinForms docks from the back of
            // the z-order, so the panel takes its strip first and the fill gets the rest.
            Controls.Add(_updateSettingsControl);
            Controls.Add(pButtons);
            // The height adds the button panel (46 px), so the docked content keeps its designer
            // size.
            Size = new Size(contentSize.Width, contentSize.Height + pButtons.Height);
            // With a null frequency the control keeps the defaults it was created with.
            if (frequency != null)
            {
                SetUpdateSettings(frequency);
            }
        }

        public void SetUpdateSettings(string frequency)
        {
            _updateSettingsControl.SetUpdateSettings(frequency);
        }

        public string GetUpdateSettings()
        {
            return _updateSettingsControl.GetUpdateSettings();
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            // ClosePopup accepts the popup, and CancelPopup below discards it.
            OwnerEdit.ClosePopup();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            OwnerEdit.CancelPopup();
        }
    }
}
