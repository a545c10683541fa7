// Stand-ins for DevExpress.XtraEditors.PopupBaseEdit and the editors with a list dropdown, ComboBoxEdit,
// ImageComboBoxEdit and LookUpEdit (DevExpress is served by no registry). The dropdown is a borderless
// form under the editor (IPopupControl.PopupWindow); QueryPopUp may cancel it, Popup announces it and
// CloseUp hands over the chosen value, which becomes EditValue when accepted.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupBaseEdit : ButtonEdit, IPopupControl
    {
        PopupForm popupForm;
        int closedAt;

        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        protected internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();

        public Form PopupWindow => popupForm;

        public bool IsPopupOpen => popupForm != null;

        /// <summary>The control the dropdown shows, or null when there is nothing to show.</summary>
        protected internal virtual Control CreatePopupContent() => null;

        /// <summary>The value the dropdown holds when it is closed with acceptance.</summary>
        protected internal virtual object GetPopupValue() => EditValue;

        /// <summary>Whether a click outside the dropdown closes it, and whether that keeps its value.</summary>
        protected virtual bool CloseOnOuterClick => true;
        protected virtual bool AcceptOnOuterClick => false;

        public virtual void ShowPopup()
        {
            if (IsPopupOpen || !Enabled || unchecked(Environment.TickCount - closedAt) < 250) return;
            if (Properties.ReadOnly && Properties.AllowDropDownWhenReadOnly != DefaultBoolean.True) return;
            var query = new CancelEventArgs();
            Properties.RaiseQueryPopUp(this, query);
            if (query.Cancel) return;
            var content = CreatePopupContent();
            if (content == null) return;
            Properties.AppearanceDropDown.ApplyTo(content, content.BackColor);
            popupForm = new PopupForm(this, content);
            var location = PointToScreen(new Point(0, Height));
            var area = Screen.FromControl(this).WorkingArea;
            if (location.Y + popupForm.Height > area.Bottom) location.Y = Math.Max(area.Top, PointToScreen(Point.Empty).Y - popupForm.Height);
            if (location.X + popupForm.Width > area.Right) location.X = Math.Max(area.Left, area.Right - popupForm.Width);
            popupForm.Location = location;
            popupForm.Show(FindForm());
            Properties.RaisePopup(this);
        }

        /// <summary>Closes the dropdown and takes its value.</summary>
        public void ClosePopup() => ClosePopup(PopupCloseMode.Normal, true);

        /// <summary>Closes the dropdown and keeps the editor's value.</summary>
        public void CancelPopup() => ClosePopup(PopupCloseMode.Cancel, false);

        internal void ClosePopup(PopupCloseMode mode, bool accept)
        {
            var form = popupForm;
            if (form == null) return;
            var value = accept ? GetPopupValue() : EditValue;
            popupForm = null;
            closedAt = Environment.TickCount;
            form.Release();
            form.Close();
            form.Dispose();
            // Only CloseUp is raised here; DevExpress first raises a cancelable QueryCloseUp and
            // afterwards Closed.
            var e = new CloseUpEventArgs(value, accept, mode);
            Properties.RaiseCloseUp(this, e);
            if (e.AcceptValue) EditValue = e.Value;
            if (CanFocus) Focus();
        }

        internal void OnPopupDeactivated()
        {
            if (CloseOnOuterClick) ClosePopup(AcceptOnOuterClick ? PopupCloseMode.Normal : PopupCloseMode.Cancel, AcceptOnOuterClick);
        }

        protected internal override void PerformClick(EditorButton button)
        {
            base.PerformClick(button);
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown || Properties.Buttons.IndexOf(button) == 0)
            {
                if (IsPopupOpen) CancelPopup(); else ShowPopup();
            }
        }

        protected override void OnTextAreaClick() => ShowPopup();

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.F4 || e.KeyData == (Keys.Alt | Keys.Down)) { ShowPopup(); e.Handled = true; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && popupForm != null) ClosePopup(PopupCloseMode.Cancel, false);
            base.Dispose(disposing);
        }
    }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(GraphicsCache cache, AppearanceObject appearance, Rectangle bounds, object item, DrawItemState state)
        {
            Cache = cache;
            Appearance = appearance;
            Bounds = bounds;
            Item = item;
            State = state;
        }

        public GraphicsCache Cache { get; }
        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get; }
        public object Item { get; }
        public DrawItemState State { get; }
        public bool Handled { get; set; }
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        PopupListBox list;
        int lastIndex = -1;

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        protected internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();

        public event EventHandler SelectedIndexChanged
        {
            add => Properties.SelectedIndexChanged += value;
            remove => Properties.SelectedIndexChanged -= value;
        }

        public event EventHandler SelectedValueChanged;

        public int SelectedIndex
        {
            get => Properties.IndexOfValue(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.ValueOfItem(value) : null;
        }

        public object SelectedItem
        {
            get { var index = SelectedIndex; return index >= 0 ? Properties.Items[index] : null; }
            set => SelectedIndex = Properties.Items.IndexOf(value);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            var index = SelectedIndex;
            if (index == lastIndex) return;
            lastIndex = index;
            Properties.RaiseSelectedIndexChanged(this);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected internal override Control CreatePopupContent()
        {
            var items = Properties.Items;
            if (items.Count == 0) return null;
            list = new PopupListBox(items.Count, i => Properties.GetDisplayText(Properties.ValueOfItem(i)), SelectedIndex, Properties.DropDownRows, Width);
            var ownerDraw = Properties.HasDrawItem || Properties is RepositoryItemImageComboBox;
            if (ownerDraw)
            {
                list.DrawMode = DrawMode.OwnerDrawFixed;
                list.DrawItem += DrawListItem;
            }
            list.MouseClick += (s, e) =>
            {
                var index = list.IndexFromPoint(e.Location);
                if (index < 0) return;
                var allow = new PopupAllowClickEventArgs(e.Location);
                Properties.RaisePopupAllowClick(this, allow);
                if (allow.Allow) ClosePopup();
            };
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { ClosePopup(); e.Handled = true; } };
            return list;
        }

        void DrawListItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            var state = (e.State & DrawItemState.Selected) != 0 ? DrawItemState.Selected : DrawItemState.None;
            var args = new ListBoxDrawItemEventArgs(new GraphicsCache(e.Graphics), AppearanceObject.Combine(Properties.AppearanceDropDown, Properties.Appearance), e.Bounds, Properties.Items[e.Index], state);
            Properties.RaiseDrawItem(this, args);
            if (args.Handled) return;
            e.DrawBackground();
            var x = e.Bounds.X + 2;
            var image = (Properties as RepositoryItemImageComboBox)?.ImageOf(Properties.ValueOfItem(e.Index));
            if (image != null) { e.Graphics.DrawImage(image, x, e.Bounds.Y + (e.Bounds.Height - image.Height) / 2, image.Width, image.Height); x += image.Width + 2; }
            TextRenderer.DrawText(e.Graphics, list.TextOf(e.Index), e.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter);
        }

        protected internal override object GetPopupValue() =>
            list != null && list.SelectedIndex >= 0 ? Properties.ValueOfItem(list.SelectedIndex) : EditValue;
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;

        protected internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();

        protected override Rectangle TextBounds
        {
            get
            {
                var bounds = base.TextBounds;
                var image = Properties.ImageOf(EditValue);
                if (image != null) { bounds.X += image.Width + 2; bounds.Width -= image.Width + 2; }
                return bounds;
            }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            PerformLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var image = Properties.ImageOf(EditValue);
            if (image == null) return;
            var bounds = ContentBounds;
            e.Graphics.DrawImage(image, bounds.X + 2, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
        }
    }

    public class LookUpEdit : PopupBaseEdit
    {
        PopupListBox list;

        public LookUpEdit()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        protected internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();

        protected internal override Control CreatePopupContent()
        {
            var rows = Properties.Rows;
            if (rows.Count == 0) return null;
            // Rows are listed by display text alone; the library's LookUpEdit shows its Columns in
            // a grid with a header.
            list = new PopupListBox(rows.Count, i => Properties.DisplayTextOf(rows[i]), Properties.IndexOfValue(EditValue), Properties.DropDownRows, Width);
            list.MouseClick += (s, e) => { if (list.IndexFromPoint(e.Location) >= 0) ClosePopup(); };
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { ClosePopup(); e.Handled = true; } };
            return list;
        }

        protected internal override object GetPopupValue()
        {
            var rows = Properties.Rows;
            return list != null && list.SelectedIndex >= 0 && list.SelectedIndex < rows.Count ? Properties.ValueOf(rows[list.SelectedIndex]) : EditValue;
        }
    }
}
