// Part of the DevExpress.XtraPrinting stand-in (DevExpress is served by no registry): the PDF writer that
// report and link exports draw through, built on PdfSharpCore. Callers work in their own units (report
// hundredths of an inch, brick pixels); the canvas scales them to points.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharpCore.Drawing;
using PdfSharpCore.Fonts;
using PdfSharpCore.Pdf;

namespace DevExpress.XtraPrinting
{
    internal sealed class PdfCanvas : IDisposable
    {
        static readonly Dictionary<string, string> families = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly PdfDocument document = new PdfDocument();
        readonly Dictionary<Image, XImage> images = new Dictionary<Image, XImage>();
        readonly float scale;
        XGraphics graphics, measure;

        /// <param name="pageSize">The page size in the caller's units.</param>
        /// <param name="pointsPerUnit">How many PDF points one caller unit is.</param>
        /// <param name="options">Compressed: whether the page contents are compressed.</param>
        public PdfCanvas(SizeF pageSize, float pointsPerUnit, PdfExportOptions options)
        {
            PageSize = pageSize;
            scale = pointsPerUnit;
            document.Options.CompressContentStreams = options.Compressed;
        }

        public SizeF PageSize { get; }
        public int PageCount => document.PageCount;

        public void NewPage()
        {
            graphics?.Dispose();
            var page = document.AddPage();
            page.Width = XUnit.FromPoint(PageSize.Width * scale);
            page.Height = XUnit.FromPoint(PageSize.Height * scale);
            graphics = XGraphics.FromPdfPage(page);
        }

        XGraphics Graphics
        {
            get
            {
                if (graphics == null) NewPage();
                return graphics;
            }
        }

        XRect ToPoints(RectangleF rect) => new XRect(rect.X * scale, rect.Y * scale, rect.Width * scale, rect.Height * scale);

        static XColor ToXColor(Color color) => XColor.FromArgb(color.A, color.R, color.G, color.B);

        /// <summary>An XFont for a GDI+ font: the family that the system really gives for the name (as GDI+
        /// resolves it), or DejaVu when PdfSharpCore has no such family.</summary>
        internal static XFont ToXFont(Font font)
        {
            var style = XFontStyle.Regular;
            if (font.Bold) style |= XFontStyle.Bold;
            if (font.Italic) style |= XFontStyle.Italic;
            if (font.Underline) style |= XFontStyle.Underline;
            if (font.Strikeout) style |= XFontStyle.Strikeout;
            return new XFont(PdfFamily(font), font.SizeInPoints, style, XPdfFontOptions.UnicodeDefault);
        }

        static string PdfFamily(Font font)
        {
            var name = font.FontFamily.Name;
            lock (families)
            {
                if (families.TryGetValue(name, out var family)) return family;
                family = name;
                var resolver = GlobalFontSettings.FontResolver;
                if (resolver != null)
                {
                    var info = resolver.ResolveTypeface(name, false, false);
                    if (info == null || Normalize(info.FaceName).IndexOf(Normalize(name), StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        var fallback = name.IndexOf("Serif", StringComparison.OrdinalIgnoreCase) >= 0 && name.IndexOf("Sans", StringComparison.OrdinalIgnoreCase) < 0
                            || name.IndexOf("Roman", StringComparison.OrdinalIgnoreCase) >= 0 ? "DejaVu Serif" : "DejaVu Sans";
                        var fallbackInfo = resolver.ResolveTypeface(fallback, false, false);
                        if (fallbackInfo != null && Normalize(fallbackInfo.FaceName).IndexOf(Normalize(fallback), StringComparison.OrdinalIgnoreCase) >= 0)
                            family = fallback;
                    }
                }
                families[name] = family;
                return family;
            }
        }

        static string Normalize(string name) => (name ?? "").Replace(" ", "").Replace("-", "");

        public void FillRectangle(Color color, RectangleF rect)
        {
            if (color.IsEmpty || color.A == 0) return;
            Graphics.DrawRectangle(new XSolidBrush(ToXColor(color)), ToPoints(rect));
        }

        public void DrawLine(Color color, float width, PointF from, PointF to)
        {
            if (color.IsEmpty || color.A == 0 || width <= 0) return;
            Graphics.DrawLine(new XPen(ToXColor(color), width * scale), from.X * scale, from.Y * scale, to.X * scale, to.Y * scale);
        }

        public void DrawBorders(Color color, float width, RectangleF rect, BorderSide sides)
        {
            if (sides.HasFlag(BorderSide.Top)) DrawLine(color, width, new PointF(rect.Left, rect.Top), new PointF(rect.Right, rect.Top));
            if (sides.HasFlag(BorderSide.Bottom)) DrawLine(color, width, new PointF(rect.Left, rect.Bottom), new PointF(rect.Right, rect.Bottom));
            if (sides.HasFlag(BorderSide.Left)) DrawLine(color, width, new PointF(rect.Left, rect.Top), new PointF(rect.Left, rect.Bottom));
            if (sides.HasFlag(BorderSide.Right)) DrawLine(color, width, new PointF(rect.Right, rect.Top), new PointF(rect.Right, rect.Bottom));
        }

        public void DrawImage(Image image, RectangleF rect)
        {
            if (image == null || rect.Width <= 0 || rect.Height <= 0) return;
            if (!images.TryGetValue(image, out var xImage))
            {
                byte[] bytes;
                using (var stream = new MemoryStream())
                {
                    image.Save(stream, ImageFormat.Png);
                    bytes = stream.ToArray();
                }
                images[image] = xImage = XImage.FromStream(() => new MemoryStream(bytes));
            }
            Graphics.DrawImage(xImage, ToPoints(rect));
        }

        /// <summary>The size of <paramref name="text"/> in caller units, without wrapping.</summary>
        public SizeF MeasureString(string text, Font font) => Measure(text, ToXFont(font));

        SizeF Measure(string text, XFont font)
        {
            if (measure == null) measure = XGraphics.CreateMeasureContext(new XSize(PageSize.Width * scale, PageSize.Height * scale), XGraphicsUnit.Point, XPageDirection.Downwards);
            var size = measure.MeasureString(string.IsNullOrEmpty(text) ? " " : text, font);
            return new SizeF((float)size.Width / scale, (float)(font.GetHeight() / scale));
        }

        /// <summary>Writes <paramref name="text"/> into <paramref name="rect"/>, wrapped at words when
        /// <paramref name="wordWrap"/> is set, each line placed by the alignments.</summary>
        public void DrawText(string text, Font font, Color color, RectangleF rect, StringAlignment horizontal, StringAlignment vertical, bool wordWrap)
        {
            if (string.IsNullOrEmpty(text)) return;
            var xFont = ToXFont(font);
            var lines = SplitLines(text, xFont, rect.Width, wordWrap);
            float lineHeight = (float)(xFont.GetHeight() / scale);
            float top = rect.Top;
            float height = lineHeight * lines.Count;
            if (vertical == StringAlignment.Center) top += (rect.Height - height) / 2;
            else if (vertical == StringAlignment.Far) top += rect.Height - height;
            var brush = new XSolidBrush(ToXColor(color.IsEmpty ? Color.Black : color));
            var format = new XStringFormat
            {
                Alignment = horizontal == StringAlignment.Center ? XStringAlignment.Center : horizontal == StringAlignment.Far ? XStringAlignment.Far : XStringAlignment.Near,
                LineAlignment = XLineAlignment.Near,
            };
            foreach (var line in lines)
            {
                Graphics.DrawString(line, xFont, brush, ToPoints(new RectangleF(rect.Left, top, rect.Width, lineHeight)), format);
                top += lineHeight;
            }
        }

        List<string> SplitLines(string text, XFont font, float width, bool wordWrap)
        {
            var result = new List<string>();
            foreach (var paragraph in text.Replace("\r\n", "\n").Split('\n'))
            {
                if (!wordWrap || width <= 0 || Measure(paragraph, font).Width <= width)
                {
                    result.Add(paragraph);
                    continue;
                }
                var line = "";
                foreach (var word in paragraph.Split(' '))
                {
                    var candidate = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && Measure(candidate, font).Width > width)
                    {
                        result.Add(line);
                        line = word;
                    }
                    else line = candidate;
                }
                result.Add(line);
            }
            return result;
        }

        public void Save(Stream stream)
        {
            if (document.PageCount == 0) NewPage();
            graphics?.Dispose();
            graphics = null;
            document.Save(stream, false);
        }

        public void Dispose()
        {
            graphics?.Dispose();
            measure?.Dispose();
            document.Dispose();
        }
    }
}
