// Stand-ins for DevExpress.XtraEditors.CheckEdit, RadioGroup, PictureEdit, ProgressBarControl and
// ListBoxControl (DevExpress is served by no registry). CheckEdit draws a check box (or radio button)
// and its caption and toggles EditValue between true and false; RadioGroup shows one radio button per
// item and keeps the chosen item's Value in EditValue; PictureEdit draws the image in EditValue;
// ProgressBarControl draws EditValue as a bar; ListBoxControl lists its Items or DataSource.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : BaseEdit
    {
        public CheckEdit()
        {
            SetStyle(ControlStyles.StandardClick, true);
            EditValue = false;
        }

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        protected internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get => EditValue is bool b && b;
            set => EditValue = value;
        }

        public CheckState CheckState
        {
            get => EditValue == null || EditValue is DBNull ? CheckState.Indeterminate : Checked ? CheckState.Checked : CheckState.Unchecked;
            set => EditValue = value == CheckState.Indeterminate ? null : (object)(value == CheckState.Checked);
        }

        /// <summary>The caption is Properties.Caption.</summary>
        public override string Text
        {
            get => Properties.Caption;
            set => Properties.Caption = value;
        }

        /// <summary>In a layout control, size the item to the check box and caption.</summary>
        public bool AutoSizeInLayoutControl { get; set; }

        protected override Color EditorBackColor => Color.Empty;
        protected override bool HasBorder => Properties.BorderStyle == BorderStyles.Simple;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            if (!Checked || Properties.RadioGroupIndex < 0 || Parent == null) return;
            foreach (Control sibling in Parent.Controls)
                if (sibling != this && sibling is CheckEdit other && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                    other.Checked = false;
        }

        void Toggle()
        {
            if (Properties.ReadOnly || !Enabled) return;
            Checked = Properties.CheckStyle == CheckStyles.Radio || Properties.RadioGroupIndex >= 0 || !Checked;
        }

        protected override void OnClick(EventArgs e)
        {
            Toggle();
            if (Properties.AllowFocused && CanFocus) Focus();
            base.OnClick(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (!e.Handled && e.KeyCode == Keys.Space) Toggle();
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var bounds = Rectangle.Inflate(ContentBounds, -1, 0);
            const int glyph = 13;
            var glyphX = Properties.GlyphAlignment == HorzAlignment.Far ? bounds.Right - glyph
                : Properties.GlyphAlignment == HorzAlignment.Center && Properties.Caption.Length == 0 ? bounds.X + (bounds.Width - glyph) / 2 : bounds.X;
            var glyphRect = new Rectangle(glyphX, bounds.Y + (bounds.Height - glyph) / 2, glyph, glyph);
            var state = (Checked ? ButtonState.Checked : ButtonState.Normal) | (Enabled && !Properties.ReadOnly ? 0 : ButtonState.Inactive) | ButtonState.Flat;
            if (Properties.CheckStyle == CheckStyles.Radio) ControlPaint.DrawRadioButton(e.Graphics, glyphRect, state);
            else if (CheckState == CheckState.Indeterminate) ControlPaint.DrawMixedCheckBox(e.Graphics, glyphRect, ButtonState.Checked | ButtonState.Flat);
            else ControlPaint.DrawCheckBox(e.Graphics, glyphRect, state);
            if (Properties.Caption.Length == 0) return;
            var textBounds = Properties.GlyphAlignment == HorzAlignment.Far
                ? new Rectangle(bounds.X, bounds.Y, glyphRect.Left - 4 - bounds.X, bounds.Height)
                : new Rectangle(glyphRect.Right + 4, bounds.Y, bounds.Right - glyphRect.Right - 4, bounds.Height);
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | (ViewAppearance.TextOptions.WordWrap == WordWrap.Wrap ? TextFormatFlags.WordBreak : 0);
            TextRenderer.DrawText(e.Graphics, Properties.Caption, Font, textBounds, Enabled ? ForeColor : SystemColors.GrayText, flags);
            if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Intersect(textBounds, new Rectangle(textBounds.Location, TextRenderer.MeasureText(Properties.Caption, Font))));
        }
    }

    public class RadioGroup : BaseEdit
    {
        readonly List<RadioButton> buttons = new List<RadioButton>();
        bool updating;

        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        protected internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();

        /// <summary>In a layout control, size the item to the buttons.</summary>
        public bool AutoSizeInLayoutControl { get; set; }

        protected override Color EditorBackColor => Color.Empty;

        public int SelectedIndex
        {
            get
            {
                for (var i = 0; i < Properties.Items.Count; i++) if (Data.DataSourceHelper.ValuesEqual(Properties.Items[i].Value, EditValue)) return i;
                return -1;
            }
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }

        protected internal override void OnPropertiesChanged()
        {
            if (buttons != null) RebuildButtons();
            base.OnPropertiesChanged();
        }

        void RebuildButtons()
        {
            var items = Properties.Items;
            if (buttons.Count == items.Count)
            {
                for (var i = 0; i < items.Count; i++) buttons[i].Text = items[i].Description;
                return;
            }
            foreach (var button in buttons) { Controls.Remove(button); button.Dispose(); }
            buttons.Clear();
            for (var i = 0; i < items.Count; i++)
            {
                var index = i;
                var button = new RadioButton { Text = items[i].Description, AutoSize = false, BackColor = Color.Transparent };
                button.CheckedChanged += (s, e) => { if (!updating && button.Checked) SelectedIndex = index; };
                buttons.Add(button);
                HostInner(button);
            }
        }

        protected internal override void UpdateDisplay()
        {
            if (buttons == null) return;
            updating = true;
            var selected = SelectedIndex;
            for (var i = 0; i < buttons.Count; i++)
            {
                buttons[i].Checked = i == selected;
                buttons[i].Enabled = !Properties.ReadOnly;
            }
            updating = false;
            base.UpdateDisplay();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (buttons.Count == 0) return;
            var bounds = Rectangle.Inflate(ContentBounds, -2, -2);
            var rowHeight = Font.Height + 6;
            var columns = Properties.Columns > 0 ? Properties.Columns : bounds.Height >= buttons.Count * rowHeight ? 1 : buttons.Count;
            var rows = (buttons.Count + columns - 1) / columns;
            var width = bounds.Width / columns;
            var height = Math.Max(rowHeight, bounds.Height / rows);
            for (var i = 0; i < buttons.Count; i++)
                buttons[i].Bounds = new Rectangle(bounds.X + i % columns * width, bounds.Y + i / columns * height, width, Math.Min(height, rowHeight + 4));
        }
    }

    public class PictureEdit : BaseEdit
    {
        public PictureEdit()
        {
            SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
        }

        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        protected internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();

        public Image Image
        {
            get => EditValue as Image;
            set => EditValue = value;
        }

        protected override Color EditorBackColor => Color.Empty;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var image = Image;
            if (image == null) return;
            var bounds = ContentBounds;
            Size size;
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Stretch: size = bounds.Size; break;
                case PictureSizeMode.Zoom:
                case PictureSizeMode.Squeeze:
                    var scale = Math.Min((float)bounds.Width / image.Width, (float)bounds.Height / image.Height);
                    if (Properties.SizeMode == PictureSizeMode.Squeeze) scale = Math.Min(scale, 1f);
                    size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
                    break;
                default: size = image.Size; break;
            }
            var a = Properties.PictureAlignment;
            var x = (a & (ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft)) != 0 ? bounds.X
                : (a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0 ? bounds.Right - size.Width
                : bounds.X + (bounds.Width - size.Width) / 2;
            var y = (a & (ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight)) != 0 ? bounds.Y
                : (a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0 ? bounds.Bottom - size.Height
                : bounds.Y + (bounds.Height - size.Height) / 2;
            e.Graphics.SetClip(bounds);
            if (Enabled) e.Graphics.DrawImage(image, new Rectangle(new Point(x, y), size));
            else ControlPaint.DrawImageDisabled(e.Graphics, image, x, y, Color.Transparent);
        }
    }

    public class ProgressBarControl : BaseEdit
    {
        public ProgressBarControl()
        {
            EditValue = 0;
        }

        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;

        protected internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var bounds = Rectangle.Inflate(ContentBounds, -1, -1);
            var range = Math.Max(1, Properties.Maximum - Properties.Minimum);
            var position = EditValue == null || EditValue is DBNull ? Properties.Minimum : Convert.ToInt32(EditValue);
            var done = Math.Min(Math.Max(position - Properties.Minimum, 0), range);
            using (var brush = new SolidBrush(ViewAppearance.HasForeColor ? ViewAppearance.ForeColor : SystemColors.Highlight))
                e.Graphics.FillRectangle(brush, bounds.X, bounds.Y, bounds.Width * done / range, bounds.Height);
        }
    }

    public class ListBoxControl : BaseStyleControl, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Both are empty here, so nothing is held back while the designer sets properties, unlike
        /// DevExpress, which defers updates until EndInit.
        /// </summary>
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
        readonly ListBox list = new ListBox { BorderStyle = System.Windows.Forms.BorderStyle.None, IntegralHeight = false };
        BorderStyles borderStyle;

        public ListBoxControl()
        {
            Items.Changed += (s, e) => SyncItems();
            Controls.Add(list);
            list.SelectedIndexChanged += (s, e) => OnSelectedIndexChanged(e);
            list.Click += (s, e) => OnClick(e);
            list.DoubleClick += (s, e) => OnDoubleClick(e);
            list.KeyDown += (s, e) => OnKeyDown(e);
            list.MouseDown += (s, e) => OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + list.Left, e.Y + list.Top, e.Delta));
        }

        public ListBoxItemCollection Items { get; } = new ListBoxItemCollection();

        public object DataSource
        {
            get => list.DataSource;
            set { list.DataSource = value; if (value == null) SyncItems(); }
        }

        public string DisplayMember { get => list.DisplayMember; set => list.DisplayMember = value; }
        public object SelectedItem { get => list.SelectedItem; set => list.SelectedItem = value; }
        public int SelectedIndex { get => list.SelectedIndex; set => list.SelectedIndex = value; }
        public IList SelectedItems => list.SelectedItems;
        public SelectionMode SelectionMode { get => list.SelectionMode; set => list.SelectionMode = value; }
        public HighlightStyle HighlightedItemStyle { get; set; }
        public int ItemCount => list.Items.Count;

        public event EventHandler SelectedIndexChanged;

        protected virtual void OnSelectedIndexChanged(EventArgs e) => SelectedIndexChanged?.Invoke(this, e);

        public BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; PerformLayout(); Invalidate(); }
        }

        void SyncItems()
        {
            if (list.DataSource != null) return;
            list.BeginUpdate();
            list.Items.Clear();
            foreach (var item in Items) list.Items.Add(item);
            list.EndUpdate();
        }

        protected internal override void OnStyleChanged()
        {
            ViewAppearance.ApplyTo(this, SystemColors.Window);
            list.BackColor = BackColor;
            list.ForeColor = ForeColor;
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            list.Bounds = borderStyle == BorderStyles.NoBorder ? ClientRectangle : Rectangle.Inflate(ClientRectangle, -1, -1);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderStyle != BorderStyles.NoBorder) DrawBorder(e.Graphics, ClientRectangle, BorderStyles.Simple, Color.Empty);
        }
    }
}
