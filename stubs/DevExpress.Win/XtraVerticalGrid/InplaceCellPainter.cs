// Part of the DevExpress stand-in (DevExpress is served by no registry): how a container (the property
// grid here, the tree list in stubs/DevExpress.XtraTreeList) draws a cell with the repository item that
// would edit it, while no editor is open: a check box for check edits, the buttons of button edits when
// the container's ShowButtonMode says so, a link for hyperlink edits, an image for picture edits, and
// otherwise the item's display text laid out by the cell's appearance.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Drawing
{
    internal static class InplaceCellPainter
    {
        public const int CheckSize = 13;

        /// <summary>The check state a cell value stands for (bool, bool?, CheckState or a number).</summary>
        public static CheckState ToCheckState(object value)
        {
            switch (value)
            {
                case bool b: return b ? CheckState.Checked : CheckState.Unchecked;
                case CheckState s: return s;
                case null: return CheckState.Indeterminate;
                case DBNull _: return CheckState.Indeterminate;
                case string text: return bool.TryParse(text, out var parsed) && parsed ? CheckState.Checked : CheckState.Unchecked;
                case IConvertible c:
                    try { return Convert.ToInt32(c) != 0 ? CheckState.Checked : CheckState.Unchecked; }
                    catch (FormatException) { return CheckState.Unchecked; }
                    catch (InvalidCastException) { return CheckState.Unchecked; }
                default: return CheckState.Unchecked;
            }
        }

        public static void DrawCheckBox(Graphics g, Rectangle box, CheckState state, bool enabled)
        {
            var flat = ButtonState.Flat | (enabled ? 0 : ButtonState.Inactive);
            if (state == CheckState.Indeterminate) ControlPaint.DrawMixedCheckBox(g, box, flat | ButtonState.Checked);
            else ControlPaint.DrawCheckBox(g, box, flat | (state == CheckState.Checked ? ButtonState.Checked : 0));
        }

        /// <summary>Draws <paramref name="item"/>'s view of <paramref name="value"/> (shown as <paramref name="text"/>) in <paramref name="bounds"/>.</summary>
        public static void Draw(Graphics g, RepositoryItem item, object value, string text, Rectangle bounds, AppearanceObject appearance, bool showButtons, bool enabled)
        {
            enabled &= item == null || item.Enabled;
            if (item is RepositoryItemCheckEdit check)
            {
                var x = check.GlyphAlignment == HorzAlignment.Center ? bounds.X + (bounds.Width - CheckSize) / 2
                    : check.GlyphAlignment == HorzAlignment.Far ? bounds.Right - CheckSize - 3 : bounds.X + 3;
                DrawCheckBox(g, new Rectangle(x, bounds.Y + (bounds.Height - CheckSize) / 2, CheckSize, CheckSize), ToCheckState(value), enabled);
                if (check.Caption.Length > 0 && check.GlyphAlignment != HorzAlignment.Center)
                {
                    var captionBounds = check.GlyphAlignment == HorzAlignment.Far
                        ? Rectangle.FromLTRB(bounds.X, bounds.Y, x - 2, bounds.Bottom)
                        : Rectangle.FromLTRB(x + CheckSize + 4, bounds.Y, bounds.Right, bounds.Bottom);
                    DrawText(g, check.Caption, captionBounds, appearance, enabled, false);
                }
                return;
            }
            if (item is RepositoryItemPictureEdit)
            {
                if (value is Image image) DrawImage(g, image, bounds);
                return;
            }
            if (showButtons && item is RepositoryItemButtonEdit buttonEdit && !(item is RepositoryItemHyperLinkEdit))
                bounds = DrawButtons(g, buttonEdit, bounds, enabled);
            if (item is RepositoryItemTextEdit textEdit && textEdit.ContextImage != null && !(item is RepositoryItemHyperLinkEdit))
            {
                var image = textEdit.ContextImage;
                g.DrawImage(image, bounds.X + 2, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
                bounds = Rectangle.FromLTRB(bounds.X + image.Width + 4, bounds.Y, bounds.Right, bounds.Bottom);
            }
            DrawText(g, text, bounds, appearance, enabled, item is RepositoryItemHyperLinkEdit);
        }

        /// <summary>Draws the visible buttons of a button edit at its right (or left) side; returns the area left for the text.</summary>
        static Rectangle DrawButtons(Graphics g, RepositoryItemButtonEdit item, Rectangle bounds, bool enabled)
        {
            foreach (EditorButton button in item.Buttons)
            {
                if (!button.Visible) continue;
                var image = button.Image ?? button.ImageOptions.Image;
                var width = button.Width > 0 ? button.Width : image != null ? Math.Max(image.Width + 4, 16) : 17;
                if (width >= bounds.Width) break;
                var rect = button.IsLeft ? new Rectangle(bounds.X, bounds.Y, width, bounds.Height) : new Rectangle(bounds.Right - width, bounds.Y, width, bounds.Height);
                if (image != null)
                    g.DrawImage(image, rect.X + (rect.Width - image.Width) / 2, rect.Y + (rect.Height - image.Height) / 2, image.Width, image.Height);
                else
                {
                    ControlPaint.DrawButton(g, rect, ButtonState.Flat | (enabled && button.Enabled ? 0 : ButtonState.Inactive));
                    var glyph = button.Caption.Length > 0 ? button.Caption : GlyphText(button.Kind);
                    TextRenderer.DrawText(g, glyph, Control.DefaultFont, rect, enabled ? SystemColors.ControlText : SystemColors.GrayText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
                }
                bounds = button.IsLeft ? Rectangle.FromLTRB(rect.Right, bounds.Y, bounds.Right, bounds.Bottom) : Rectangle.FromLTRB(bounds.X, bounds.Y, rect.X, bounds.Bottom);
            }
            return bounds;
        }

        static string GlyphText(ButtonPredefines kind)
        {
            switch (kind)
            {
                case ButtonPredefines.Combo:
                case ButtonPredefines.DropDown:
                case ButtonPredefines.SpinDown: return "\u25BE";
                case ButtonPredefines.SpinUp: return "\u25B4";
                case ButtonPredefines.Left: return "\u25C2";
                case ButtonPredefines.Right: return "\u25B8";
                case ButtonPredefines.Plus: return "+";
                // In this stub, every other kind, Close and Delete included, is drawn as an
                // ellipsis. DevExpress draws a glyph of its own for each predefined button kind.
                default: return "\u2026";
            }
        }

        static void DrawImage(Graphics g, Image image, Rectangle bounds)
        {
            var scale = Math.Min(1f, Math.Min((float)bounds.Width / image.Width, (float)bounds.Height / image.Height));
            var size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
            g.DrawImage(image, new Rectangle(bounds.X + (bounds.Width - size.Width) / 2, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height));
        }

        /// <summary>One line of text placed by the appearance's alignment, cut with an ellipsis.</summary>
        public static void DrawText(Graphics g, string text, Rectangle bounds, AppearanceObject appearance, bool enabled, bool link)
        {
            if (string.IsNullOrEmpty(text) || bounds.Width <= 0) return;
            var flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter;
            switch (appearance.TextOptions.HAlignment)
            {
                case HorzAlignment.Center: flags |= TextFormatFlags.HorizontalCenter; break;
                case HorzAlignment.Far: flags |= TextFormatFlags.Right; break;
            }
            var font = appearance.GetFont();
            var color = !enabled ? SystemColors.GrayText : appearance.HasForeColor ? appearance.ForeColor : link ? Color.FromArgb(0, 102, 204) : SystemColors.WindowText;
            if (link)
            {
                using (var underlined = new Font(font, font.Style | FontStyle.Underline))
                    TextRenderer.DrawText(g, text, underlined, Rectangle.Inflate(bounds, -2, 0), color, flags);
                return;
            }
            TextRenderer.DrawText(g, text, font, Rectangle.Inflate(bounds, -2, 0), color, flags);
        }

        /// <summary>Fills <paramref name="bounds"/> with the appearance's background (a gradient when BackColor2 differs).</summary>
        public static void FillBackground(Graphics g, Rectangle bounds, AppearanceObject appearance, Color defaultColor)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0) return;
            var back = appearance.HasBackColor ? appearance.BackColor : defaultColor;
            if (appearance.HasBackColor && !appearance.BackColor2.IsEmpty && appearance.BackColor2 != back)
                using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, back, appearance.BackColor2, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                    g.FillRectangle(brush, bounds);
            else
                using (var brush = new SolidBrush(back))
                    g.FillRectangle(brush, bounds);
        }
    }
}
