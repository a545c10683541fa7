using System;
using System.Drawing;
using System.Windows.Forms;
using BranoMex.Localization;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor.ScanControls;

namespace FenlaVio.Dialogs
{
    /// <summary>
    /// Shows a user control with OK and Cancel buttons under it. OK asks a control that is an
    /// ISaveUserControl to save; when Save returns false the dialog stays open. Any other
    /// DialogResult that the control sets on this form (e.g. Abort) closes it as usual.
    /// </summary>
    public sealed class OkCancelUserControlDialog : BaseFormDialog
    {
        private const int BUTTON_ROW_HEIGHT = 56;
        private const int FRAME = 3;
        private const int TITLE_HEIGHT = 52;

        private readonly Control _userControl;

        public OkCancelUserControlDialog(Control userControl, IGuiContext context, LocalString title)
        {
            _userControl = userControl;
            SetTextTitle(context.Tools.GetString(title));
            ShowInTaskbar = false;
            CloseBox = true;

            var contentSize = userControl.Size;
            ClientSize = new Size(Math.Max(contentSize.Width, 300) + 2 * FRAME,
                contentSize.Height + BUTTON_ROW_HEIGHT + TITLE_HEIGHT + FRAME);

            userControl.Location = new Point(0, 0);
            userControl.Size = new Size(panelControl2.Width, panelControl2.Height - BUTTON_ROW_HEIGHT);
            userControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            var bCancel = new CustomButton
            {
                CustomStyle = CustomStyle.Invert,
                Text = context.Tools.GetString(Localization.Common.Cancel),
                Size = new Size(130, 34),
                Location = new Point(panelControl2.Width - 145, panelControl2.Height - BUTTON_ROW_HEIGHT + 11),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
                DialogResult = DialogResult.Cancel
            };
            var bOk = new CustomButton
            {
                Text = context.Tools.GetString(Localization.Common.Ok),
                Size = new Size(130, 34),
                Location = new Point(bCancel.Left - 145, bCancel.Top),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right
            };
            bOk.Click += OkClick;

            panelControl2.Controls.Add(userControl);
            panelControl2.Controls.Add(bOk);
            panelControl2.Controls.Add(bCancel);
            AcceptButton = bOk;
            CancelButton = bCancel;
        }

        private void OkClick(object sender, EventArgs e)
        {
            if (_userControl is ISaveUserControl saveUserControl && !saveUserControl.Save())
            {
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
