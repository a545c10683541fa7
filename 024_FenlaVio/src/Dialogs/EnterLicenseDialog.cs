using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Extensions;
using FenlaVio.Helpers;

namespace FenlaVio.Dialogs
{
    /// <summary>
    /// Asks for a new license key and its license type, chosen among the types the skin offers.
    /// </summary>
    public sealed class EnterLicenseDialog : BaseFormDialog
    {
        private readonly IGuiContext _context;
        private readonly TextEdit _teLicense;
        private readonly LookUpEdit _leLicenseType;

        private EnterLicenseDialog(IGuiContext context)
        {
            _context = context;
            SetTextTitle(context.Tools.GetString(Localization.EnterLicenseDialog.Title));
            ShowInTaskbar = false;
            CloseBox = true;
            ClientSize = new Size(440, 215);

            var lDescription = new LabelControl
            {
                Text = context.Tools.GetString(Localization.EnterLicenseDialog.NewLicenseDescription),
                Location = new Point(20, 15),
                AutoSizeMode = LabelAutoSizeMode.None,
                Size = new Size(panelControl2.Width - 40, 20),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
            };
            _teLicense = new TextEdit
            {
                Location = new Point(20, 40),
                Size = new Size(panelControl2.Width - 40, 22),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
            };
            _leLicenseType = new LookUpEdit
            {
                Location = new Point(20, 72),
                Size = new Size(panelControl2.Width - 40, 22),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
            };
            var licenseTypes = context.Tools.SkinProvider.LicenseTypesWithNames;
            _leLicenseType.Properties.DisplayMember = "Value";
            _leLicenseType.Properties.ValueMember = "Key";
            _leLicenseType.Properties.ShowHeader = false;
            _leLicenseType.Properties.ShowFooter = false;
            _leLicenseType.SetUpDataSourceAndDropDownRows(licenseTypes);
            _leLicenseType.EditValue = licenseTypes.Keys.Cast<object>().FirstOrDefault();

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

            panelControl2.Controls.AddRange(new Control[] { lDescription, _teLicense, _leLicenseType, bOk, bCancel });
            AcceptButton = bOk;
            CancelButton = bCancel;
        }

        /// <summary>
        /// Shows the dialog; true with the trimmed key and the LicenseType value as an int when the
        /// user confirmed a key.
        /// </summary>
        public static bool GetNewLicense(IGuiContext context, out string licenseKey, out int licenseType)
        {
            using (var dialog = new EnterLicenseDialog(context))
            {
                var confirmed = dialog.ShowDialog(context.Form) == DialogResult.OK;
                licenseKey = confirmed ? dialog._teLicense.Text.Trim() : null;
                licenseType = confirmed ? Convert.ToInt32(dialog._leLicenseType.EditValue) : 0;
                return confirmed;
            }
        }

        private void OkClick(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(_teLicense.Text) || _leLicenseType.EditValue == null)
            {
                MessageDialogHelper.Error(_context, this, _context.Tools.GetString(Localization.EnterLicenseDialog.InvalidLicenseSpecified), Text);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
