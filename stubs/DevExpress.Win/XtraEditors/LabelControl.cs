// Stand-in for DevExpress.XtraEditors.LabelControl (DevExpress is served by no registry): draws its text
// with its Appearance (alignment, wrapping, ellipsis), sizes itself to the text per AutoSizeMode, can
// draw a line under it, and with AllowHtmlString understands <b>, <i>, <u>, <br> and
// <href[=link]>text</href>, whose click raises HyperlinkClick with the link.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class LabelControl : BaseStyleControl
    {
        static readonly Regex Tag = new Regex(@"<(/?)(\w+)(?:=([^>]*))?>", RegexOptions.Compiled);
        LabelAutoSizeMode autoSizeMode;
        BorderStyles borderStyle = BorderStyles.NoBorder;
        LineLocation lineLocation;
        bool allowHtmlString, autoEllipsis;
        readonly List<KeyValuePair<Rectangle, string>> links = new List<KeyValuePair<Rectangle, string>>();

        public LabelControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }

        public bool AllowHtmlString { get => allowHtmlString; set { allowHtmlString = value; UpdateSize(); Invalidate(); } }
        public bool AutoEllipsis { get => autoEllipsis; set { autoEllipsis = value; Invalidate(); } }
        public LabelAutoSizeMode AutoSizeMode { get => autoSizeMode; set { autoSizeMode = value; UpdateSize(); } }
        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; UpdateSize(); Invalidate(); } }
        public LineLocation LineLocation { get => lineLocation; set { lineLocation = value; Invalidate(); } }

        public event HyperlinkClickEventHandler HyperlinkClick;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateSize();
            Invalidate();
        }

        protected internal override void OnStyleChanged()
        {
            base.OnStyleChanged();
            UpdateSize();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            UpdateSize();
        }

        int BorderWidth => borderStyle == BorderStyles.NoBorder ? 0 : 1;

        /// <summary>Resizes to the text, unless AutoSizeMode is None or a layout control sizes the label.</summary>
        void UpdateSize()
        {
            if (autoSizeMode == LabelAutoSizeMode.None || Parent is XtraLayout.LayoutControl || Dock != DockStyle.None) return;
            if (autoSizeMode == LabelAutoSizeMode.Vertical)
                Height = Measure(Width - 2 * BorderWidth).Height + 2 * BorderWidth;
            else
                Size = Measure(int.MaxValue) + new Size(2 * BorderWidth, 2 * BorderWidth);
        }

        bool Wraps => autoSizeMode == LabelAutoSizeMode.Vertical || ViewAppearance.TextOptions.WordWrap == WordWrap.Wrap;

        Size Measure(int width)
        {
            if (allowHtmlString) return LayoutHtml(null, new Rectangle(0, 0, width, int.MaxValue));
            var flags = TextFormatFlags.NoPadding | (Wraps && width < int.MaxValue ? TextFormatFlags.WordBreak : 0);
            var size = TextRenderer.MeasureText(Text ?? string.Empty, Font, new Size(width, int.MaxValue), flags);
            return new Size(size.Width, Math.Max(size.Height, Font.Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var bounds = borderStyle == BorderStyles.NoBorder ? ClientRectangle : DrawBorder(e.Graphics, ClientRectangle, BorderStyles.Simple, Color.Empty);
            if (allowHtmlString) LayoutHtml(e.Graphics, bounds);
            else
            {
                var appearance = ViewAppearance;
                var flags = TextFormatFlags.NoPadding | ToFlags(appearance.GetContentAlignment(HorzAlignment.Near, VertAlignment.Top));
                if (Wraps) flags |= TextFormatFlags.WordBreak;
                if (autoEllipsis) flags |= TextFormatFlags.EndEllipsis;
                TextRenderer.DrawText(e.Graphics, Text, Font, bounds, Enabled ? ForeColor : SystemColors.GrayText, flags);
            }
            // Only a bottom line is drawn here; DevExpress can also place the line at the top,
            // left or right.
            if (lineLocation == LineLocation.Bottom)
                using (var pen = new Pen(ViewAppearance.Options.UseBorderColor ? ViewAppearance.BorderColor : SystemColors.ControlDark))
                    e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
        }

        static TextFormatFlags ToFlags(ContentAlignment a)
        {
            var flags = TextFormatFlags.Left;
            if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) flags = TextFormatFlags.HorizontalCenter;
            if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) flags = TextFormatFlags.Right;
            if ((a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) flags |= TextFormatFlags.VerticalCenter;
            if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) flags |= TextFormatFlags.Bottom;
            return flags;
        }

        /// <summary>Lays the HTML text out in <paramref name="bounds"/> (drawing it when <paramref name="g"/> is given); returns the size used.</summary>
        Size LayoutHtml(Graphics g, Rectangle bounds)
        {
            if (g != null) links.Clear();
            int x = bounds.X, y = bounds.Y, lineHeight = Font.Height, width = 0;
            var style = FontStyle.Regular;
            string link = null;
            var text = (Text ?? string.Empty).Replace("\r\n", "\n");
            var position = 0;
            foreach (Match tag in Tag.Matches(text + "<end>"))
            {
                foreach (var word in Regex.Split(text.Substring(position, Math.Min(tag.Index, text.Length) - position), @"(\n| )"))
                {
                    if (word.Length == 0) continue;
                    if (word == "\n") { x = bounds.X; y += lineHeight; continue; }
                    var font = new Font(Font, Font.Style | style | (link != null ? FontStyle.Underline : 0));
                    var size = TextRenderer.MeasureText(word, font, Size.Empty, TextFormatFlags.NoPadding);
                    if (word != " " && x > bounds.X && x + size.Width > bounds.Right && Wraps) { x = bounds.X; y += lineHeight; }
                    if (g != null)
                    {
                        var color = !Enabled ? SystemColors.GrayText : link != null ? Color.Blue : ForeColor;
                        TextRenderer.DrawText(g, word, font, new Point(x, y), color, TextFormatFlags.NoPadding);
                        if (link != null) links.Add(new KeyValuePair<Rectangle, string>(new Rectangle(x, y, size.Width, size.Height), link));
                    }
                    x += size.Width;
                    width = Math.Max(width, x - bounds.X);
                    font.Dispose();
                }
                position = Math.Min(tag.Index + tag.Length, text.Length);
                var closing = tag.Groups[1].Value == "/";
                // Only these tags take effect; other tags, such as the library's <color> and
                // <size>, vanish without styling the text.
                switch (tag.Groups[2].Value.ToLowerInvariant())
                {
                    case "b": style = closing ? style & ~FontStyle.Bold : style | FontStyle.Bold; break;
                    case "i": style = closing ? style & ~FontStyle.Italic : style | FontStyle.Italic; break;
                    case "u": style = closing ? style & ~FontStyle.Underline : style | FontStyle.Underline; break;
                    case "br": x = bounds.X; y += lineHeight; break;
                    case "href":
                        if (closing) link = null;
                        else
                        {
                            var end = text.IndexOf("</href>", position, StringComparison.OrdinalIgnoreCase);
                            link = tag.Groups[3].Success ? tag.Groups[3].Value : end < 0 ? text.Substring(position) : text.Substring(position, end - position);
                        }
                        break;
                }
            }
            return new Size(width, y - bounds.Y + lineHeight);
        }

        string LinkAt(Point p)
        {
            foreach (var pair in links) if (pair.Key.Contains(p)) return pair.Value;
            return null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (allowHtmlString) Cursor = LinkAt(e.Location) != null ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var link = allowHtmlString ? LinkAt(e.Location) : null;
            if (link != null) HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Link = link });
        }
    }
}
