// Stand-ins for the DevExpress.XtraEditors.Popup windows (DevExpress is served by no registry): the
// borderless form a PopupBaseEdit drops down and the list that ComboBoxEdit and LookUpEdit show in it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The borderless window a PopupBaseEdit drops down.</summary>
    internal sealed class PopupForm : Form
    {
        readonly PopupBaseEdit owner;
        readonly Control content;
        readonly DockStyle contentDock;

        public PopupForm(PopupBaseEdit owner, Control content)
        {
            this.owner = owner;
            this.content = content;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
            Padding = new Padding(1);
            BackColor = SystemColors.ControlDark;
            ClientSize = new Size(content.Width + 2, content.Height + 2);
            contentDock = content.Dock;
            content.Dock = DockStyle.Fill;
            Controls.Add(content);
        }

        /// <summary>Takes the content back out so that closing the window does not dispose it.</summary>
        public void Release()
        {
            Controls.Remove(content);
            content.Dock = contentDock;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Escape) { owner.CancelPopup(); e.Handled = true; }
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (Visible) owner.OnPopupDeactivated();
        }
    }

    /// <summary>The list a ComboBoxEdit or LookUpEdit drops down.</summary>
    internal sealed class PopupListBox : ListBox
    {
        readonly Func<int, string> textOf;

        public PopupListBox(int count, Func<int, string> textOf, int selectedIndex, int visibleRows, int width)
        {
            this.textOf = textOf;
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            IntegralHeight = false;
            BackColor = SystemColors.Window;
            FormattingEnabled = true;
            for (var i = 0; i < count; i++) Items.Add(i);
            Format += (s, e) => e.Value = textOf((int)e.ListItem);
            if (selectedIndex >= 0 && selectedIndex < count) SelectedIndex = selectedIndex;
            Size = new Size(width, Math.Max(1, Math.Min(visibleRows <= 0 ? 7 : visibleRows, count)) * ItemHeight + 2);
        }

        public string TextOf(int index) => textOf(index);
    }
}
