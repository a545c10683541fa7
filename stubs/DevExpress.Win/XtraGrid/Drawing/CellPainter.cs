// Part of the stand-in for DevExpress.XtraGrid (DevExpress is served by no registry): draws a cell's value
// the way its repository item shows it (check box, picture, progress bar, image combo item, editor buttons
// or text) and the row indicator, for the grid and layout views.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using CheckBoxState = System.Windows.Forms.VisualStyles.CheckBoxState;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid.Drawing
{
    internal static class CellPainter
    {
        /// <summary>Fills <paramref name="bounds"/> with the appearance's back colour (a gradient when BackColor2 is set).</summary>
        public static void DrawBackground(Graphics g, Rectangle bounds, AppearanceObject appearance, Color fallback)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0) return;
            var back = appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty ? appearance.BackColor : fallback;
            if (back.IsEmpty || back.A == 0) return;
            if (appearance.Options.UseBackColor && !appearance.BackColor2.IsEmpty)
                using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, back, appearance.BackColor2, 90f))
                    g.FillRectangle(brush, bounds);
            else
                using (var brush = new SolidBrush(back))
                    g.FillRectangle(brush, bounds);
        }

        public static Color ForeColor(AppearanceObject appearance, Color fallback) =>
            appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty ? appearance.ForeColor : fallback;

        /// <summary>Draws <paramref name="text"/> with the appearance's font, colour and alignment.</summary>
        public static void DrawText(Graphics g, Rectangle bounds, string text, AppearanceObject appearance, Font baseFont, HorzAlignment defaultAlignment = HorzAlignment.Near)
        {
            if (string.IsNullOrEmpty(text) || bounds.Width <= 0) return;
            var font = appearance.GetFont(baseFont);
            var flags = TextFormatFlags.NoPadding | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            var h = appearance.Options.UseTextOptions && appearance.TextOptions.HAlignment != HorzAlignment.Default ? appearance.TextOptions.HAlignment : defaultAlignment;
            flags |= h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : h == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            var v = appearance.Options.UseTextOptions ? appearance.TextOptions.VAlignment : VertAlignment.Default;
            flags |= v == VertAlignment.Top ? TextFormatFlags.Top : v == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            if (appearance.Options.UseTextOptions && appearance.TextOptions.WordWrap == WordWrap.Wrap) flags |= TextFormatFlags.WordBreak;
            else flags |= TextFormatFlags.SingleLine;
            TextRenderer.DrawText(g, text, font, bounds, ForeColor(appearance, SystemColors.WindowText), flags);
        }

        /// <summary>Draws a cell's content (not its background) as <paramref name="item"/> shows <paramref name="value"/>.</summary>
        public static void DrawValue(Graphics g, Rectangle bounds, RepositoryItem item, object value, string displayText, AppearanceObject appearance, Font baseFont, bool enabled = true)
        {
            var content = Rectangle.Inflate(bounds, -2, 0);
            switch (item)
            {
                case RepositoryItemCheckEdit check:
                    DrawCheck(g, content, ToCheckState(value), check.GlyphAlignment, enabled && !check.ReadOnly);
                    if (!string.IsNullOrEmpty(check.Caption)) DrawText(g, Rectangle.FromLTRB(content.X + 18, content.Y, content.Right, content.Bottom), check.Caption, appearance, baseFont);
                    return;
                case RepositoryItemProgressBar bar:
                    DrawProgress(g, Rectangle.Inflate(content, 0, -3), bar, value);
                    return;
                case RepositoryItemImageComboBox combo:
                    var image = combo.ImageOf(value);
                    if (image != null)
                    {
                        g.DrawImage(image, content.X, content.Y + (content.Height - image.Height) / 2, image.Width, image.Height);
                        content = Rectangle.FromLTRB(content.X + image.Width + 3, content.Y, content.Right, content.Bottom);
                    }
                    DrawText(g, content, displayText, appearance, baseFont);
                    return;
                case RepositoryItemButtonEdit buttons when !(item is RepositoryItemPopupBase) || buttons.TextEditStyle == TextEditStyles.HideTextEditor:
                    var layout = ButtonLayout(buttons, bounds, baseFont);
                    var textArea = content;
                    foreach (var pair in layout)
                    {
                        DrawButton(g, pair.Value, pair.Key, baseFont, enabled && pair.Key.Enabled);
                        if (pair.Value.X > textArea.X + textArea.Width / 2) textArea.Width = Math.Max(0, pair.Value.X - textArea.X);
                        else textArea = Rectangle.FromLTRB(pair.Value.Right + 2, textArea.Y, textArea.Right, textArea.Bottom);
                    }
                    if (buttons.TextEditStyle != TextEditStyles.HideTextEditor) DrawText(g, textArea, displayText, appearance, baseFont);
                    return;
            }
            if (value is Image picture && (item is RepositoryItemPictureEdit || item is RepositoryItemImageEdit || item == null || item.GetType() == typeof(RepositoryItem)))
            {
                DrawImage(g, bounds, picture, item is RepositoryItemPictureEdit pe ? pe.SizeMode : PictureSizeMode.Clip,
                    item is RepositoryItemPictureEdit pa ? pa.PictureAlignment : ContentAlignment.MiddleCenter);
                return;
            }
            if (value is Image other)
            {
                DrawImage(g, bounds, other, PictureSizeMode.Clip, ContentAlignment.MiddleCenter);
                return;
            }
            if (item is RepositoryItemTextEdit textEdit && textEdit.ContextImage is Image contextImage)
            {
                g.DrawImage(contextImage, content.X, content.Y + (content.Height - contextImage.Height) / 2, contextImage.Width, contextImage.Height);
                content = Rectangle.FromLTRB(content.X + contextImage.Width + 3, content.Y, content.Right, content.Bottom);
            }
            var numeric = value is int || value is long || value is decimal || value is double || value is float || value is short || value is byte;
            DrawText(g, content, displayText, appearance, baseFont, numeric ? HorzAlignment.Far : HorzAlignment.Near);
        }

        /// <summary>
        /// The state comes from the value's type alone: bool, CheckState, null or DBNull, a
        /// "true"/"false" string, or a number that is nonzero or not. The item's ValueChecked,
        /// ValueUnchecked and ValueGrayed play no part here, unlike DevExpress, which matches the
        /// value against them.
        /// </summary>
        static CheckState ToCheckState(object value)
        {
            switch (value)
            {
                case bool b: return b ? CheckState.Checked : CheckState.Unchecked;
                case CheckState s: return s;
                case null: return CheckState.Indeterminate;
                case DBNull _: return CheckState.Indeterminate;
                case string text: return bool.TryParse(text, out var parsed) && parsed ? CheckState.Checked : CheckState.Unchecked;
                default:
                    try { return Convert.ToInt32(value) != 0 ? CheckState.Checked : CheckState.Unchecked; }
                    catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException) { return CheckState.Unchecked; }
            }
        }

        /// <summary>The box of a check drawn in <paramref name="bounds"/> with the given alignment.</summary>
        public static Rectangle CheckBounds(Rectangle bounds, HorzAlignment alignment)
        {
            const int size = 13;
            var x = alignment == HorzAlignment.Near ? bounds.X + 2 : alignment == HorzAlignment.Far ? bounds.Right - size - 2 : bounds.X + (bounds.Width - size) / 2;
            return new Rectangle(x, bounds.Y + (bounds.Height - size) / 2, size, size);
        }

        public static void DrawCheck(Graphics g, Rectangle bounds, CheckState state, HorzAlignment alignment, bool enabled)
        {
            var box = CheckBounds(bounds, alignment);
            var glyph = state == CheckState.Checked ? (enabled ? CheckBoxState.CheckedNormal : CheckBoxState.CheckedDisabled)
                : state == CheckState.Indeterminate ? (enabled ? CheckBoxState.MixedNormal : CheckBoxState.MixedDisabled)
                : (enabled ? CheckBoxState.UncheckedNormal : CheckBoxState.UncheckedDisabled);
            // The box is drawn in the Windows look, through CheckBoxRenderer or ControlPaint, not
            // with a DevExpress skin.
            if (Application.RenderWithVisualStyles)
            {
                CheckBoxRenderer.DrawCheckBox(g, box.Location, glyph);
                return;
            }
            ControlPaint.DrawCheckBox(g, box, (state == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat | (enabled ? 0 : ButtonState.Inactive));
            if (state == CheckState.Indeterminate)
                using (var brush = new SolidBrush(SystemColors.GrayText))
                    g.FillRectangle(brush, Rectangle.Inflate(box, -4, -4));
        }

        static void DrawProgress(Graphics g, Rectangle bounds, RepositoryItemProgressBar bar, object value)
        {
            if (bounds.Width <= 2 || bounds.Height <= 2) return;
            double v = 0;
            try { v = value == null || value is DBNull ? 0 : Convert.ToDouble(value); }
            catch (Exception ex) when (ex is InvalidCastException || ex is FormatException) { }
            var range = Math.Max(1, bar.Maximum - bar.Minimum);
            var fraction = Math.Max(0, Math.Min(1, (v - bar.Minimum) / range));
            g.FillRectangle(SystemBrushes.Control, bounds);
            var fill = new Rectangle(bounds.X + 1, bounds.Y + 1, (int)((bounds.Width - 2) * fraction), bounds.Height - 2);
            using (var brush = new SolidBrush(Color.FromArgb(6, 176, 37))) g.FillRectangle(brush, fill);
            g.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        }

        public static void DrawImage(Graphics g, Rectangle bounds, Image image, PictureSizeMode mode, ContentAlignment alignment)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0) return;
            var size = image.Size;
            if (mode == PictureSizeMode.Stretch) { g.DrawImage(image, bounds); return; }
            if (mode == PictureSizeMode.Zoom || (mode == PictureSizeMode.Squeeze && (size.Width > bounds.Width || size.Height > bounds.Height)))
            {
                var scale = Math.Min((double)bounds.Width / size.Width, (double)bounds.Height / size.Height);
                size = new Size(Math.Max(1, (int)(size.Width * scale)), Math.Max(1, (int)(size.Height * scale)));
            }
            int col = (alignment & (ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft)) != 0 ? 0
                : (alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0 ? 2 : 1;
            int row = (alignment & (ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight)) != 0 ? 0
                : (alignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0 ? 2 : 1;
            var x = bounds.X + (bounds.Width - size.Width) * col / 2;
            var y = bounds.Y + (bounds.Height - size.Height) * row / 2;
            var state = g.Save();
            g.SetClip(bounds);
            g.DrawImage(image, new Rectangle(x, y, size.Width, size.Height));
            g.Restore(state);
        }

        /// <summary>Where the visible buttons of <paramref name="item"/> are drawn in a cell.</summary>
        public static List<KeyValuePair<EditorButton, Rectangle>> ButtonLayout(RepositoryItemButtonEdit item, Rectangle bounds, Font font)
        {
            var result = new List<KeyValuePair<EditorButton, Rectangle>>();
            var content = Rectangle.Inflate(bounds, -1, -1);
            Func<EditorButton, int> widthOf = button =>
                button.Width > 0 ? button.Width
                : button.Kind == ButtonPredefines.Glyph
                    ? (button.Image?.Width ?? 0) + (string.IsNullOrEmpty(button.Caption) ? 0 : TextRenderer.MeasureText(button.Caption, button.Appearance.GetFont(font)).Width + 4) + 6
                    : Math.Min(18, Math.Max(content.Height, 12));
            Func<EditorButton, bool> startsCell = button => item.TextEditStyle == TextEditStyles.HideTextEditor && button.Kind == ButtonPredefines.Glyph && !button.IsLeft;
            var visible = item.Buttons.Where(b => b.Visible).Select(b => (button: b, width: widthOf(b))).ToList();
            // The right-hand buttons stand in their collection's order, the last one at the right edge.
            int right = content.Right - visible.Where(v => !v.button.IsLeft && !startsCell(v.button)).Sum(v => v.width), left = content.Left;
            foreach (var (button, width) in visible)
            {
                if (startsCell(button))
                {
                    // With the text hidden a caption button stands at the start of the cell.
                    result.Add(new KeyValuePair<EditorButton, Rectangle>(button, new Rectangle(left, content.Top, Math.Min(width, content.Width), content.Height)));
                    left += width;
                    continue;
                }
                if (button.IsLeft) { result.Add(new KeyValuePair<EditorButton, Rectangle>(button, new Rectangle(left, content.Top, width, content.Height))); left += width; }
                else { result.Add(new KeyValuePair<EditorButton, Rectangle>(button, new Rectangle(right, content.Top, width, content.Height))); right += width; }
            }
            return result;
        }

        static void DrawButton(Graphics g, Rectangle bounds, EditorButton button, Font font, bool enabled)
        {
            if (button.Kind == ButtonPredefines.Glyph)
            {
                var x = bounds.X + 2;
                if (button.Image != null)
                {
                    g.DrawImage(button.Image, x, bounds.Y + (bounds.Height - button.Image.Height) / 2, button.Image.Width, button.Image.Height);
                    x += button.Image.Width + 2;
                }
                if (!string.IsNullOrEmpty(button.Caption))
                {
                    var appearance = enabled ? button.Appearance : AppearanceObject.Combine(button.AppearanceDisabled, button.Appearance);
                    TextRenderer.DrawText(g, button.Caption, appearance.GetFont(font), Rectangle.FromLTRB(x, bounds.Y, bounds.Right, bounds.Bottom),
                        enabled ? ForeColor(appearance, SystemColors.ControlText) : ForeColor(appearance, SystemColors.GrayText),
                        TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPadding | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                }
                return;
            }
            ControlPaint.DrawButton(g, bounds, enabled ? ButtonState.Normal : ButtonState.Inactive);
            var glyph = button.Kind == ButtonPredefines.Ellipsis ? "..." : button.Kind == ButtonPredefines.Plus ? "+" : button.Kind == ButtonPredefines.Right ? ">" : button.Kind == ButtonPredefines.Left ? "<" : "▾";
            TextRenderer.DrawText(g, string.IsNullOrEmpty(button.Caption) ? glyph : button.Caption, font, bounds, enabled ? SystemColors.ControlText : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding | TextFormatFlags.SingleLine);
        }
    }

    /// <summary>Paints a row indicator: its background, and the focused row's arrow when ImageIndex is 0 or more.</summary>
    internal class IndicatorPainter : ObjectPainter
    {
        readonly AppearanceObject appearance;

        public IndicatorPainter(AppearanceObject appearance) { this.appearance = appearance; }

        public override void DrawObject(ObjectInfoArgs e)
        {
            var g = e.Graphics;
            if (g == null) return;
            var bounds = e.Bounds;
            CellPainter.DrawBackground(g, bounds, appearance, SystemColors.Control);
            g.DrawLine(SystemPens.ControlDark, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
            g.DrawLine(SystemPens.ControlDark, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
            // Every ImageIndex of 0 or more draws the same black arrow in this stub, while
            // DevExpress shows a different indicator glyph for each index.
            if (e is IndicatorObjectInfoArgs info && info.ImageIndex >= 0)
            {
                var cx = bounds.X + bounds.Width / 2;
                var cy = bounds.Y + bounds.Height / 2;
                g.FillPolygon(Brushes.Black, new[] { new Point(cx - 2, cy - 4), new Point(cx + 2, cy), new Point(cx - 2, cy + 4) });
            }
        }
    }
}
