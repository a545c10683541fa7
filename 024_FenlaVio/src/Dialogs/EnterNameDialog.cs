using System;
using System.Drawing;
using System.Windows.Forms;
using BranoMex.Localization;
using DevExpress.XtraEditors;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Helpers;

namespace FenlaVio.Dialogs
{
    /// <summary>
    /// Asks for one name (a computer or a user) and whether it is a domain name. OK with an empty
    /// name shows an error and keeps the dialog open.
    /// </summary>
    public sealed class EnterNameDialog : BaseFormDialog
    {
        private readonly IGuiContext _context;
        private readonly TextEdit _teName;
        private readonly CheckEdit _ceDomain;

        public EnterNameDialog(IGuiContext context, LocalString title, LocalString tooltip, LocalString prompt, LocalString domainLabel)
            : this(context, context.Tools.GetString(title), tooltip, prompt, domainLabel)
        {
        }

        public EnterNameDialog(IGuiContext context, string title, LocalString tooltip, LocalString prompt, LocalString domainLabel)
        {
            _context = context;
            SetTextTitle(title);
            ShowInTaskbar = false;
            CloseBox = true;
            ClientSize = new Size(440, 215);

            var lPrompt = new LabelControl
            {
                Text = context.Tools.GetString(prompt),
                Location = new Point(20, 15),
                AutoSizeMode = LabelAutoSizeMode.None,
                Size = new Size(panelControl2.Width - 40, 20),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
            };
            _teName = new TextEdit
            {
                Location = new Point(20, 40),
                Size = new Size(panelControl2.Width - 40, 22),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                ToolTip = context.Tools.GetString(tooltip)
            };
            _ceDomain = new CheckEdit
            {
                Location = new Point(18, 72),
                Size = new Size(panelControl2.Width - 40, 20),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
            };
            _ceDomain.Properties.Caption = context.Tools.GetString(domainLabel);

            var bCancel = new CustomButton
            {
                CustomStyle = CustomStyle.Invert,
                Text = context.Tools.GetString(Localization.Common.Cancel),
                Size = new Size(130, 34),
                Location = new Point(panelControl2.Width - 145, 110),
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                DialogResult = DialogResult.Cancel
            };
            var bOk = new CustomButton
            {
                Text = context.Tools.GetString(Localization.Common.Ok),
                Size = new Size(130, 34),
                Location = new Point(bCancel.Left - 145, 110),
                Anchor = AnchorStyles.Top | AnchorStyles.Right
            };
            bOk.Click += OkClick;

            panelControl2.Controls.AddRange(new Control[] { lPrompt, _teName, _ceDomain, bOk, bCancel });
            AcceptButton = bOk;
            CancelButton = bCancel;
        }

        /// <summary>
        /// The trimmed name entered.
        /// </summary>
        public string EnteredName => _teName.Text.Trim();

        public bool IsDomain => _ceDomain.Checked;

        private void OkClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(EnteredName))
            {
                MessageDialogHelper.Error(_context, this, _context.Tools.GetString(Localization.EnterNameDialog.EmptyName), Text);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
