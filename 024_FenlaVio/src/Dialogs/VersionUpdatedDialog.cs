using System;
using System.Drawing;
using System.Windows.Forms;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.UrlProviders;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Localization;
using FenlaVio.Properties;

namespace FenlaVio.Dialogs
{
    /// <summary>
    /// Shown on the first start after the console was updated: the new version, a link to what
    /// changed, and "do not show this message again".
    /// </summary>
    public sealed class VersionUpdatedDialog : BaseFormDialog
    {
        private readonly CheckBox _cbDoNotShow;

        public VersionUpdatedDialog(IGuiContext context)
        {
            SetTextTitle(context.Tools.GetString(VersionUpdatedScreen.Header));
            ClientSize = new Size(480, 230);
            CloseBox = true;
            ShowInTaskbar = false;
            Appearance.BackColor = Color.LightGray;
            Appearance.Options.UseBackColor = true;
            panelControl2.Appearance.BackColor = Color.White;
            panelControl2.Appearance.Options.UseBackColor = true;

            var font = new Font("Segoe UI", 9.75F);
            // AutoSize is off, so the text wraps inside a fixed box. The box is the panel width
            // less a 20 margin on each side, and 45 high. It is anchored left and right so it
            // widens with the panel. The text is formatted with the product name and
            // ApplicationInfo.Version.
            var message = new Label
            {
                AutoSize = false,
                Text = context.Tools.GetString(VersionUpdatedScreen.UpdatedVersionDescription, context.LORDEMEXName, ApplicationInfo.Version),
                ForeColor = GuiSettings.ForeColor,
                Font = font,
                Location = new Point(20, 15),
                Size = new Size(panelControl2.Width - 40, 45),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
            };
            var link = new LinkLabel
            {
                AutoSize = true,
                Text = context.Tools.GetString(VersionUpdatedScreen.Link),
                LinkColor = GuiSettings.BlueBorderColor,
                Font = font,
                Location = new Point(20, 65)
            };
            link.LinkClicked += (s, e) => context.ProcessStart(new ActionUrlProvider().GetUrl(UrlActions.Update));
            // Starts from the stored choice, so an earlier "do not show" stays ticked.
            _cbDoNotShow = new CheckBox
            {
                AutoSize = true,
                Text = context.Tools.GetString(VersionUpdatedScreen.DoNotShowMessage),
                ForeColor = GuiSettings.ForeColor,
                Font = font,
                Location = new Point(20, 125),
                Checked = Settings.Default.VersonUpdatedDoNotShow
            };
            // With DialogResult set, a click closes the form without a handler. Its x of width
            // minus 130 is the 110 width plus a 20 margin, matching the label's margin.
            var bOk = new CustomButton
            {
                Text = context.Tools.GetString(Localization.Common.Ok),
                Size = new Size(110, 32),
                Location = new Point(panelControl2.Width - 130, 120),
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                DialogResult = DialogResult.OK
            };
            panelControl2.Controls.Add(message);
            panelControl2.Controls.Add(link);
            panelControl2.Controls.Add(_cbDoNotShow);
            panelControl2.Controls.Add(bOk);
            AcceptButton = bOk;
            // Enter and Esc both act as OK. No path closes the dialog with another result except
            // the close box.
            CancelButton = bOk;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // This is done on close rather than in the OK click, so the checkbox is stored however
            // the dialog was closed. Save writes the per-user settings.
            Settings.Default.VersonUpdatedDoNotShow = _cbDoNotShow.Checked;
            Settings.Default.Save();
            base.OnFormClosed(e);
        }
    }
}
