using System;
using System.Drawing;
using System.Windows.Forms;
using BranoMex.Autoupdate.Manager;
using BranoMex.Localization;
using DevExpress.Mvvm;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Localization;

namespace FenlaVio.Dialogs
{
    /// <summary>
    /// Tells that a new version of the console has been downloaded. "Update now" starts its
    /// installer (the next start is then the first one after an update); the other button closes
    /// the dialog.
    /// </summary>
    public sealed class NewVersionDialog : BaseFormDialog
    {
        private readonly string _installerPath;
        private readonly IGuiContext _context;

        public NewVersionDialog(IGuiContext context, string installerPath, LocalString cancelButtonText)
        {
            _context = context;
            _installerPath = installerPath;
            SetTextTitle(context.Tools.GetString(UpdateAvailableScreen.Header));
            ClientSize = new Size(480, 230);
            CloseBox = true;
            ShowInTaskbar = false;
            Appearance.BackColor = Color.LightGray;
            Appearance.Options.UseBackColor = true;
            panelControl2.Appearance.BackColor = Color.White;
            panelControl2.Appearance.Options.UseBackColor = true;

            var message = new Label
            {
                AutoSize = false,
                Text = context.Tools.GetString(UpdateAvailableScreen.NewVersionAvailable, context.LORDEMEXName),
                ForeColor = GuiSettings.ForeColor,
                Font = new Font("Segoe UI", 9.75F),
                Location = new Point(20, 15),
                Size = new Size(panelControl2.Width - 40, 90),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
            };
            var bUpdate = new CustomButton
            {
                Text = context.Tools.GetString(UpdateAvailableScreen.UpdateButton),
                Size = new Size(130, 32),
                Location = new Point(panelControl2.Width - 290, 120),
                Anchor = AnchorStyles.Top | AnchorStyles.Right
            };
            var bNotNow = new CustomButton
            {
                CustomStyle = CustomStyle.Invert,
                Text = context.Tools.GetString(cancelButtonText),
                Size = new Size(130, 32),
                Location = new Point(panelControl2.Width - 150, 120),
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                DialogResult = DialogResult.Cancel
            };
            bUpdate.Click += UpdateClick;
            panelControl2.Controls.Add(message);
            panelControl2.Controls.Add(bUpdate);
            panelControl2.Controls.Add(bNotNow);
            AcceptButton = bUpdate;
            CancelButton = bNotNow;
        }

        private void UpdateClick(object sender, EventArgs e)
        {
            _context.Try(() =>
            {
                ServiceContainer.Default.GetService<IGuiUpdateSettings>().FirstStartAfterUpdate = true;
                ServiceContainer.Default.GetService<IUpdateManager>().StartUpdate(_installerPath);
            }, showErrorMessage: true);
            DialogResult = DialogResult.OK;
        }
    }
}
