using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BranoMex.Contracts;
using FenlaVio.Controls;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.List;

namespace FenlaVio.Dialogs
{
    /// <summary>
    /// Shows a paged list with OK and Cancel buttons under it, for picking items (computers or
    /// users found on the network). After OK, SelectedItems holds the rows selected in the list.
    /// </summary>
    internal sealed class SelectionDialog<TItem> : BaseFormDialog where TItem : class
    {
        /// <summary>
        /// The button row is 56 px high. The 34 px buttons sit 11 px from its top, leaving 11 px
        /// below them (11 + 34 + 11 = 56).
        /// </summary>
        private const int BUTTON_ROW_HEIGHT = 56;

        private readonly PagedListScreen<TItem> _listScreen;
        private readonly Panel _pList;

        public SelectionDialog(PagedListScreen<TItem> listScreen, string title, IApplicationTools tools)
        {
            _listScreen = listScreen;
            SetTextTitle(title);
            ShowInTaskbar = false;
            CloseBox = true;
            ClientSize = new Size(800, 600);

            // The list takes the panel minus the button row, and its four anchors let it grow with
            // the form.
            _pList = new Panel
            {
                Location = new Point(0, 0),
                Size = new Size(panelControl2.Width, panelControl2.Height - BUTTON_ROW_HEIGHT),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            var bCancel = new CustomButton
            {
                CustomStyle = CustomStyle.Invert,
                Text = tools.GetString(Localization.Common.Cancel),
                Size = new Size(130, 34),
                Location = new Point(panelControl2.Width - 145, panelControl2.Height - BUTTON_ROW_HEIGHT + 11),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
                DialogResult = DialogResult.Cancel
            };
            var bOk = new CustomButton
            {
                Text = tools.GetString(Localization.Common.Ok),
                Size = new Size(130, 34),
                Location = new Point(bCancel.Left - 145, bCancel.Top),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right
            };
            // OK has no DialogResult of its own, so OkClick reads the selection before it sets one
            // and closes the form.
            bOk.Click += OkClick;

            panelControl2.Controls.Add(_pList);
            panelControl2.Controls.Add(bOk);
            panelControl2.Controls.Add(bCancel);
            AcceptButton = bOk;
            CancelButton = bCancel;
        }

        /// <summary>
        /// The items selected when OK was pressed; null until then.
        /// </summary>
        public List<TItem> SelectedItems { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The list screen is placed in the panel only once the form loads.
            ScreenDispatcher.GetInstance().SetScreen(_pList, () => _listScreen, _listScreen.GuiContext.FormContext, true);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The list screen is closed on every close, whether by OK, Cancel or the close box.
            _listScreen.Close();
            base.OnFormClosed(e);
        }

        private void OkClick(object sender, EventArgs e)
        {
            // If the form closes any other way, SelectedItems stays null.
            SelectedItems = _listScreen.ListScreen.Manager.GetSelectedItems();
            DialogResult = DialogResult.OK;
        }
    }
}
