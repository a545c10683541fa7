using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using DevExpress.XtraEditors;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Helpers;

namespace FenlaVio.Dialogs
{
    /// <summary>
    /// Asks for e-mail addresses, separated as the notification targets are. On OK every address
    /// must be valid; the caller's list then holds them.
    /// </summary>
    public sealed class EnterAddressesDialog : BaseFormDialog
    {
        private readonly List<string> _addresses;
        private readonly IGuiContext _context;
        private readonly TextEdit _teAddresses;

        public EnterAddressesDialog(List<string> addresses, IGuiContext context)
        {
            _addresses = addresses;
            _context = context;
            SetTextTitle(context.Tools.GetString(Localization.EnterAddressesDialog.Title));
            ShowInTaskbar = false;
            CloseBox = true;
            ClientSize = new Size(440, 175);

            _teAddresses = new TextEdit
            {
                Location = new Point(20, 20),
                Size = new Size(panelControl2.Width - 40, 22),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Text = string.Join("; ", addresses)
            };
            var bCancel = new CustomButton
            {
                CustomStyle = CustomStyle.Invert,
                Text = context.Tools.GetString(Localization.Common.Cancel),
                Size = new Size(130, 34),
                Location = new Point(panelControl2.Width - 145, 70),
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                DialogResult = DialogResult.Cancel
            };
            var bOk = new CustomButton
            {
                Text = context.Tools.GetString(Localization.Common.Ok),
                Size = new Size(130, 34),
                Location = new Point(bCancel.Left - 145, 70),
                Anchor = AnchorStyles.Top | AnchorStyles.Right
            };
            bOk.Click += OkClick;

            panelControl2.Controls.AddRange(new Control[] { _teAddresses, bOk, bCancel });
            AcceptButton = bOk;
            CancelButton = bCancel;
        }

        private void OkClick(object sender, EventArgs e)
        {
            var addresses = _teAddresses.Text.SplitEmailAddresses().ToList();
            if (addresses.Count == 0 || addresses.Any(a => !EmailAddressValidator.IsValid(a)))
            {
                var message = addresses.Count > 1 ? Localization.EnterAddressesDialog.EmailsInvalid : Localization.EnterAddressesDialog.EmailInvalid;
                MessageDialogHelper.Error(_context, this, _context.Tools.GetString(message), Text);
                return;
            }
            _addresses.Clear();
            _addresses.AddRange(addresses);
            DialogResult = DialogResult.OK;
        }
    }
}
