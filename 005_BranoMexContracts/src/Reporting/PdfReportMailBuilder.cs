/*
 * Renders a chart into a PDF report: the page comes from MessageBuilder.AddPdfReportPage, the
 * chart is drawn into a PNG bitmap and the image is placed horizontally centred 50 points below
 * the page top. The image area is the page width by half that width, and the bitmap is rendered at
 * 1.5 times those numbers at 144 dpi. For a page 600 points wide the area is 600 by 300 and the
 * bitmap is 900 by 450 pixels.
 */
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;

namespace BranoMex.Contracts.Reporting
{
    public static class PdfReportMailBuilder
    {
        /// <summary>
        /// Resolution stamped on the rendered bitmap in both directions.
        /// </summary>
        private const int Dpi = 144;
        public static PdfDocument BuildReportDocument(System.Func<Chart> chartBuilder, Entities.Configuration<Entities.Db.Config.ApplicationConfigEntry> configuration)
        {
            var document = new PdfDocument();
            XGraphics gfx = XGraphics.FromPdfPage(MessageBuilder.AddPdfReportPage(configuration, document));
            if (gfx != null)
            {
                // The chart is only built inside the stream factory, so chartBuilder runs when the
                // image is loaded.
                XImage pic = XImage.FromStream(() => BuildImageStream(chartBuilder, GetImageSize(gfx)));
                XSize size = pic.Size;
                // Subtracting the image width from the page width and halving centres it
                // horizontally.
                gfx.DrawImage(pic, (gfx.PageSize.Width - size.Width) / 2, 50);
            }

            return document;
        }

        private static XSize GetImageSize(XGraphics gfx)
        {
            var width = gfx.PageSize.Width;
            var height = width / 2d;
            return new XSize(width, height);
        }

        private static MemoryStream BuildImageStream(System.Func<Chart> chartBuilder, XSize size)
        {
            var stream = new MemoryStream();
            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even value,
            // so a width of 595 times 1.5 gives 892.
            var width = Convert.ToInt32(size.Width * 1.5);
            var height = Convert.ToInt32(size.Height * 1.5);
            using (var bitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                bitmap.SetResolution(Dpi, Dpi);
                var diagram = chartBuilder.Invoke();
                // Setting the chart size to the bitmap size makes DrawToBitmap fill the whole
                // rectangle.
                diagram.Size = new Size(width, height);
                diagram.DrawToBitmap(bitmap, new Rectangle(0, 0, width, height));
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            }
            // Rewinds so the reader of the PNG starts at its first byte.
            stream.Position = 0;
            return stream;
        }

        private static Image BuildImage(System.Func<Chart> chartBuilder, XSize size)
        {
            Image image;
            // The stream is disposed after the image is copied from it.
            using (var stream = BuildImageStream(chartBuilder, size))
            using (var source = Image.FromStream(stream))
            {
                // The copy no longer depends on the source stream; SetResolution carries the 144
                // dpi over to the copy.
                var copy = new Bitmap(source);
                copy.SetResolution(source.HorizontalResolution, source.VerticalResolution);
                image = copy;
            }
            return image;
        }
    }
}
