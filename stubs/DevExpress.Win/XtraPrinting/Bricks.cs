// Stand-in for the DevExpress.XtraPrinting bricks and BrickGraphics (DevExpress is served by no
// registry): the text, image, line and page-number bricks that a link's area handlers draw, in pixels
// (1/96 inch) of the page's client area. Bricks are kept and written to the PDF on every page.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraPrinting
{
    public abstract class Brick
    {
        public RectangleF Rect { get; set; }

        internal abstract void Draw(PdfCanvas canvas, PointF offset, int page, int pages);
    }

    public class VisualBrick : Brick
    {
        public Color BackColor { get; set; } = Color.Transparent;
        public Color BorderColor { get; set; } = Color.Black;
        public float BorderWidth { get; set; } = 1F;
        public BorderSide Sides { get; set; } = BorderSide.All;

        internal RectangleF At(PointF offset) => new RectangleF(Rect.X + offset.X, Rect.Y + offset.Y, Rect.Width, Rect.Height);

        internal override void Draw(PdfCanvas canvas, PointF offset, int page, int pages)
        {
            var rect = At(offset);
            canvas.FillRectangle(BackColor, rect);
            if (BorderWidth > 0) canvas.DrawBorders(BorderColor, BorderWidth, rect, Sides);
        }
    }

    public class ImageBrick : VisualBrick
    {
        public Image Image { get; set; }

        internal override void Draw(PdfCanvas canvas, PointF offset, int page, int pages)
        {
            base.Draw(canvas, offset, page, pages);
            canvas.DrawImage(Image, At(offset));
        }
    }

    /// <summary>A horizontal line through the middle of its Rect.</summary>
    public class LineBrick : VisualBrick
    {
        public float LineWidth { get; set; } = 1F;
        public Color ForeColor { get; set; } = Color.Black;

        internal override void Draw(PdfCanvas canvas, PointF offset, int page, int pages)
        {
            base.Draw(canvas, offset, page, pages);
            var rect = At(offset);
            float middle = rect.Top + rect.Height / 2;
            canvas.DrawLine(ForeColor, LineWidth, new PointF(rect.Left, middle), new PointF(rect.Right, middle));
        }
    }

    public class TextBrick : VisualBrick
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; } = new Font("Tahoma", 8.25F);
        public Color ForeColor { get; set; } = Color.Black;
        public HorzAlignment HorzAlignment { get; set; }

        internal virtual string TextOn(int page, int pages) => Text;

        internal override void Draw(PdfCanvas canvas, PointF offset, int page, int pages)
        {
            base.Draw(canvas, offset, page, pages);
            var alignment = HorzAlignment == HorzAlignment.Center ? StringAlignment.Center : HorzAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            canvas.DrawText(TextOn(page, pages), Font, ForeColor, At(offset), alignment, StringAlignment.Near, false);
        }
    }

    /// <summary>The page number ({0}) and count ({1}) in <see cref="Format"/>.</summary>
    public class PageInfoBrick : TextBrick
    {
        public PageInfo PageInfo { get; set; }
        public string Format { get; set; }
        /// <summary>Whether the brick takes the width of its text; the text is placed by HorzAlignment in Rect either way.</summary>
        public bool AutoWidth { get; set; }

        internal override string TextOn(int page, int pages)
        {
            var format = !string.IsNullOrEmpty(Format) ? Format : PageInfo == PageInfo.NumberOfTotal ? "{0} / {1}" : "{0}";
            return PageInfo == PageInfo.None ? Format ?? "" : string.Format(format, page + 1, pages);
        }
    }

    /// <summary>Draws bricks into one area of the page (its client width).</summary>
    public class BrickGraphics
    {
        readonly Func<SizeF> clientPageSize;

        internal BrickGraphics(Func<SizeF> clientPageSize)
        {
            this.clientPageSize = clientPageSize;
        }

        internal List<Brick> Bricks { get; } = new List<Brick>();

        /// <summary>The page less its margins, in pixels (1/96 inch).</summary>
        public SizeF ClientPageSize => clientPageSize();

        public Brick DrawBrick(Brick brick)
        {
            Bricks.Add(brick);
            return brick;
        }

        public PageInfoBrick DrawPageInfo(PageInfo pageInfo, string format, Color foreColor, RectangleF rect, BorderSide sides)
        {
            var brick = new PageInfoBrick { PageInfo = pageInfo, Format = format, ForeColor = foreColor, Rect = rect, Sides = sides };
            DrawBrick(brick);
            return brick;
        }

        static Graphics measure;

        /// <summary>The size of <paramref name="text"/> in pixels (1/96 inch).</summary>
        public SizeF MeasureString(string text, Font font)
        {
            lock (typeof(BrickGraphics))
            {
                if (measure == null)
                {
                    var bitmap = new Bitmap(1, 1);
                    bitmap.SetResolution(96, 96);
                    measure = Graphics.FromImage(bitmap);
                }
                return measure.MeasureString(text ?? "", font);
            }
        }
    }

    public class CreateAreaEventArgs : EventArgs
    {
        internal CreateAreaEventArgs(BrickGraphics graph) { Graph = graph; }

        public BrickGraphics Graph { get; }
    }

    public delegate void CreateAreaEventHandler(object sender, CreateAreaEventArgs e);
}
