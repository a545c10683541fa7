using System;
using System.Drawing;
using System.Windows.Forms;
using BranoMex.Localization;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Screens.Common;

namespace FenlaVio.Dialogs
{
    /// <summary>
    /// Shows a screen with an OK button under it; OK saves the screen and closes the dialog.
    /// </summary>
    internal sealed class OkDialog : BaseFormDialog
    {
        /// <summary>
        /// Height kept free under the screen for the OK button. The panel is made this much
        /// shorter, and OnLoad adds the same amount to the dialog, so the screen keeps its own
        /// size.
        /// </summary>
        private const int BUTTON_ROW_HEIGHT = 56;

        private readonly SaveScreen _screen;
        private readonly IGuiContext _context;
        private readonly Panel _pMain;

        public OkDialog(SaveScreen screen, IGuiContext context, LocalString title)
        {
            _screen = screen;
            _context = context;
            SetTextTitle(context.Tools.GetString(title));
            ShowInTaskbar = false;
            CloseBox = true;

            // Anchored on all four sides, so the panel follows the dialog when OnLoad resizes it.
            _pMain = new Panel
            {
                Location = new Point(0, 0),
                Size = new Size(panelControl2.Width, panelControl2.Height - BUTTON_ROW_HEIGHT),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            var bOk = new CustomButton
            {
                Text = context.Tools.GetString(Localization.Common.Ok),
                Size = new Size(130, 34),
                Location = new Point(panelControl2.Width - 145, panelControl2.Height - BUTTON_ROW_HEIGHT + 11),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right
            };
            bOk.Click += OkClick;
            panelControl2.Controls.Add(_pMain);
            panelControl2.Controls.Add(bOk);
            AcceptButton = bOk;
        }

        /// <summary>
        /// The screen goes in at load; the dialog then takes the screen's size plus the button row.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetDialogParameters(_screen);
            // This comes after SetDialogParameters, so the button row is added on top of the size
            // taken from the screen.
            Height += BUTTON_ROW_HEIGHT;
            ScreenDispatcher.GetInstance().SetScreen(_pMain, () => _screen, _context.FormContext, true);
            CenterToParent();
        }

        private void OkClick(object sender, EventArgs e)
        {
            // The screen saves before it closes. Setting DialogResult then closes the modal
            // dialog.
            _screen.Save();
            _screen.Close();
            DialogResult = DialogResult.OK;
        }
    }
}
