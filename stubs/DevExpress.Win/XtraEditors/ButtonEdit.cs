// Stand-in for DevExpress.XtraEditors.ButtonEdit (DevExpress is served by no registry): a TextEdit that
// draws Properties.Buttons at its right (or left) edge and raises ButtonClick when one is clicked or
// its shortcut is pressed. With TextEditStyle HideTextEditor the text box gives way to the display text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : TextEdit
    {
        EditorButton pressed, hot;
        readonly ToolTip buttonTip = new ToolTip();

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        protected internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();

        public event ButtonPressedEventHandler ButtonClick
        {
            add => Properties.ButtonClick += value;
            remove => Properties.ButtonClick -= value;
        }

        /// <summary>The visible buttons and where they are drawn.</summary>
        internal List<KeyValuePair<EditorButton, Rectangle>> ButtonLayout()
        {
            var result = new List<KeyValuePair<EditorButton, Rectangle>>();
            var content = ContentBounds;
            var visible = Properties.Buttons.Where(b => b.Visible).Select(b => (button: b, width: ButtonWidth(b, content.Height))).ToList();
            // The right-hand buttons stand in their collection's order, the last one at the right edge.
            int right = content.Right - visible.Where(v => !v.button.IsLeft).Sum(v => v.width), left = content.Left;
            foreach (var (button, width) in visible)
            {
                if (button.IsLeft) { result.Add(new KeyValuePair<EditorButton, Rectangle>(button, new Rectangle(left, content.Top, width, content.Height))); left += width; }
                else { result.Add(new KeyValuePair<EditorButton, Rectangle>(button, new Rectangle(right, content.Top, width, content.Height))); right += width; }
            }
            return result;
        }

        int ButtonWidth(EditorButton button, int height)
        {
            if (button.Width > 0) return button.Width;
            var width = Math.Min(18, Math.Max(height, 12));
            if (button.Kind == ButtonPredefines.Glyph)
            {
                var captionWidth = string.IsNullOrEmpty(button.Caption) ? 0 : TextRenderer.MeasureText(button.Caption, button.Appearance.GetFont(Font)).Width + 4;
                width = (button.Image?.Width ?? 0) + captionWidth + 6;
            }
            return width;
        }

        protected override Rectangle TextBounds
        {
            get
            {
                var bounds = ContentBounds;
                foreach (var pair in ButtonLayout())
                {
                    if (pair.Value.Left <= bounds.Left) { bounds.Width -= pair.Value.Right - bounds.Left; bounds.X = pair.Value.Right; }
                    else bounds.Width = Math.Min(bounds.Width, pair.Value.Left - bounds.Left);
                }
                return Rectangle.Inflate(bounds, -2, 0);
            }
        }

        protected internal override void UpdateDisplay()
        {
            base.UpdateDisplay();
            if (MaskBox != null) MaskBox.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Properties.TextEditStyle == TextEditStyles.HideTextEditor)
                TextRenderer.DrawText(e.Graphics, Properties.GetDisplayText(EditValue), Font, TextBounds, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            foreach (var pair in ButtonLayout()) DrawButton(e.Graphics, pair.Key, pair.Value);
        }

        /// <summary>Draws one button: its image and caption, or the glyph of its kind.</summary>
        protected virtual void DrawButton(Graphics g, EditorButton button, Rectangle r)
        {
            var enabled = Enabled && button.Enabled;
            var state = !enabled ? ButtonState.Inactive : button == pressed ? ButtonState.Pushed : ButtonState.Normal;
            if (button.Kind != ButtonPredefines.Glyph || button == hot || button == pressed) ControlPaint.DrawButton(g, r, state | ButtonState.Flat);
            var color = !enabled ? SystemColors.GrayText : button.Appearance.HasForeColor ? button.Appearance.ForeColor : ForeColor;
            var center = new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
            using (var brush = new SolidBrush(color))
            using (var pen = new Pen(color, 2))
            switch (button.Kind)
            {
                case ButtonPredefines.Combo:
                case ButtonPredefines.DropDown:
                    g.FillPolygon(brush, new[] { new Point(center.X - 4, center.Y - 2), new Point(center.X + 4, center.Y - 2), new Point(center.X, center.Y + 2) });
                    break;
                case ButtonPredefines.SpinUp:
                    g.FillPolygon(brush, new[] { new Point(center.X - 3, center.Y + 2), new Point(center.X + 3, center.Y + 2), new Point(center.X, center.Y - 1) });
                    break;
                case ButtonPredefines.SpinDown:
                    g.FillPolygon(brush, new[] { new Point(center.X - 3, center.Y - 1), new Point(center.X + 3, center.Y - 1), new Point(center.X, center.Y + 2) });
                    break;
                case ButtonPredefines.Left:
                    g.FillPolygon(brush, new[] { new Point(center.X + 2, center.Y - 4), new Point(center.X + 2, center.Y + 4), new Point(center.X - 2, center.Y) });
                    break;
                case ButtonPredefines.Right:
                    g.FillPolygon(brush, new[] { new Point(center.X - 2, center.Y - 4), new Point(center.X - 2, center.Y + 4), new Point(center.X + 2, center.Y) });
                    break;
                case ButtonPredefines.Plus:
                    g.DrawLine(pen, center.X - 4, center.Y, center.X + 4, center.Y);
                    g.DrawLine(pen, center.X, center.Y - 4, center.X, center.Y + 4);
                    break;
                case ButtonPredefines.Ellipsis:
                    for (var i = -1; i <= 1; i++) g.FillRectangle(brush, center.X + i * 4 - 1, center.Y, 2, 2);
                    break;
                default:
                    var x = r.X + 3;
                    if (button.Image != null)
                    {
                        var imageX = string.IsNullOrEmpty(button.Caption) ? r.X + (r.Width - button.Image.Width) / 2 : x;
                        g.DrawImage(button.Image, imageX, r.Y + (r.Height - button.Image.Height) / 2, button.Image.Width, button.Image.Height);
                        x += button.Image.Width;
                    }
                    if (!string.IsNullOrEmpty(button.Caption))
                        TextRenderer.DrawText(g, button.Caption, button.Appearance.GetFont(Font), new Rectangle(x, r.Y, r.Right - x, r.Height), color, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                    break;
            }
        }

        EditorButton ButtonAt(Point p)
        {
            foreach (var pair in ButtonLayout()) if (pair.Value.Contains(p)) return pair.Key;
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            var button = ButtonAt(e.Location);
            // A press only marks the button and repaints in this stub; DevExpress also raises
            // ButtonPressed at mouse down, and there is no such event here.
            if (button != null && button.Enabled) { pressed = button; Invalidate(); }
            else if (Properties.TextEditStyle != TextEditStyles.Standard && !Properties.ReadOnly) OnTextAreaClick();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var button = pressed;
            pressed = null;
            Invalidate();
            if (button != null && ButtonAt(e.Location) == button) PerformClick(button);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var button = ButtonAt(e.Location);
            if (button == hot) return;
            hot = button;
            buttonTip.SetToolTip(this, button?.ToolTip);
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hot = null;
            Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            foreach (var button in Properties.Buttons)
                if (button.Visible && button.Enabled && button.Shortcut != null && button.Shortcut.Key != Keys.None && button.Shortcut.Key == e.KeyData)
                {
                    PerformClick(button);
                    e.Handled = true;
                    return;
                }
        }

        /// <summary>A click on the text area of an editor whose text cannot be typed.</summary>
        protected virtual void OnTextAreaClick() { }

        /// <summary>Raises ButtonClick for <paramref name="button"/>.</summary>
        protected internal virtual void PerformClick(EditorButton button)
        {
            Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(button));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) buttonTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
