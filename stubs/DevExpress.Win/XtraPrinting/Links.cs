// Stand-in for DevExpress.XtraPrinting's PrintingSystem, Link and PrintableComponentLink and for
// DevExpress.XtraPrintingLinks.CompositeLink (DevExpress is served by no registry). A composite link
// prints its links one after another (BreakSpace pixels apart) on pages of its paper kind and
// orientation, with the inner page header area at the top of every page and the marginal footer area
// in the bottom margin, both made by the Create*Area handlers. A PrintableComponentLink prints a
// ChartControl as its picture (shrunk to the page when too big) or a GridControl as a table of its
// column captions and rows' display texts. ExportToPdf writes it all with PdfSharpCore.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;

namespace DevExpress.XtraPrinting
{
    public class PrintingSystem : Component
    {
        public PrintingSystem()
        {
            Graph = new BrickGraphics(() => ClientPageSize);
        }

        public BrickGraphics Graph { get; }
        public bool ContinuousPageNumbering { get; set; }

        internal PaperKind PaperKind { get; set; } = PaperKind.Letter;
        internal bool Landscape { get; set; }
        internal Margins Margins { get; set; } = new Margins(100, 100, 100, 100);

        /// <summary>The page in hundredths of an inch.</summary>
        internal SizeF PageSize
        {
            get
            {
                var size = PaperKind == PaperKind.A4 ? new SizeF(827F, 1169F) : new SizeF(850F, 1100F);
                return Landscape ? new SizeF(size.Height, size.Width) : size;
            }
        }

        /// <summary>In pixels (1/96 inch).</summary>
        internal SizeF PagePixels => new SizeF(PageSize.Width * 0.96F, PageSize.Height * 0.96F);

        internal SizeF ClientPageSize => new SizeF((PageSize.Width - Margins.Left - Margins.Right) * 0.96F, (PageSize.Height - Margins.Top - Margins.Bottom) * 0.96F);
    }

    public class Link : Component
    {
        PrintingSystem printingSystem;

        public Link() { }

        public Link(PrintingSystem printingSystem) { this.printingSystem = printingSystem; }

        public PrintingSystem PrintingSystem { get => printingSystem ?? (printingSystem = new PrintingSystem()); set => printingSystem = value; }
        public PaperKind PaperKind { get => PrintingSystem.PaperKind; set => PrintingSystem.PaperKind = value; }
        public bool Landscape { get => PrintingSystem.Landscape; set => PrintingSystem.Landscape = value; }
        public Margins Margins { get => PrintingSystem.Margins; set => PrintingSystem.Margins = value; }

        public event CreateAreaEventHandler CreateInnerPageHeaderArea;
        public event CreateAreaEventHandler CreateMarginalFooterArea;

        internal List<Brick> CreateArea(bool header)
        {
            var graph = new BrickGraphics(() => PrintingSystem.ClientPageSize);
            (header ? CreateInnerPageHeaderArea : CreateMarginalFooterArea)?.Invoke(this, new CreateAreaEventArgs(graph));
            return graph.Bricks;
        }

        /// <summary>Lays this link's content out from the writer's current position.</summary>
        internal virtual void Layout(LinkWriter writer) { }

        public void ExportToPdf(string path) => ExportToPdf(path, new PdfExportOptions());

        public void ExportToPdf(string path, PdfExportOptions options)
        {
            using (var stream = File.Create(path)) ExportToPdf(stream, options);
        }

        public void ExportToPdf(Stream stream) => ExportToPdf(stream, new PdfExportOptions());

        public void ExportToPdf(Stream stream, PdfExportOptions options) => new LinkWriter(this).Export(stream, Parts, Gap, options);

        /// <summary>The links printed one after another, and the pixels between them.</summary>
        internal virtual IEnumerable<Link> Parts => new[] { this };
        internal virtual int Gap => 0;
    }

    public class PrintableComponentLink : Link
    {
        public PrintableComponentLink() { }

        public PrintableComponentLink(PrintingSystem printingSystem) : base(printingSystem) { }

        public IComponent Component { get; set; }

        internal override void Layout(LinkWriter writer)
        {
            if (Component is ChartControl chart) writer.Picture(chart.ToImage(2F), new SizeF(chart.Width, chart.Height), chart.OptionsPrint.SizeMode);
            else if (Component is GridControl grid) writer.Table(grid.GetPrintTable(), grid.Font);
        }
    }

    /// <summary>Pages of bricks: lays links out and writes them to PDF.</summary>
    internal sealed class LinkWriter
    {
        readonly Link owner;
        readonly List<List<Brick>> pages = new List<List<Brick>>();
        List<Brick> header, footer;
        float y, bodyTop;

        public LinkWriter(Link owner) { this.owner = owner; }

        PrintingSystem System => owner.PrintingSystem;
        SizeF Client => System.ClientPageSize;

        public void Export(Stream stream, IEnumerable<Link> links, int breakSpace, PdfExportOptions options)
        {
            header = owner.CreateArea(true);
            footer = owner.CreateArea(false);
            NewPage();
            bool first = true;
            foreach (var link in links)
            {
                if (!first) y += breakSpace;
                first = false;
                link.Layout(this);
            }
            var margins = System.Margins;
            var clientOffset = new PointF(margins.Left * 0.96F, margins.Top * 0.96F);
            var footerOffset = new PointF(margins.Left * 0.96F, (System.PageSize.Height - margins.Bottom) * 0.96F);
            using (var canvas = new PdfCanvas(System.PagePixels, 0.75F, options))
            {
                for (int i = 0; i < pages.Count; i++)
                {
                    canvas.NewPage();
                    foreach (var brick in header) brick.Draw(canvas, clientOffset, i, pages.Count);
                    foreach (var brick in pages[i]) brick.Draw(canvas, clientOffset, i, pages.Count);
                    foreach (var brick in footer) brick.Draw(canvas, footerOffset, i, pages.Count);
                }
                canvas.Save(stream);
            }
        }

        void NewPage()
        {
            pages.Add(new List<Brick>());
            bodyTop = y = header.Count == 0 ? 0 : header.Max(b => b.Rect.Bottom) + 5;
        }

        /// <summary>Room for <paramref name="height"/> pixels more, on a new page when the current one is full.</summary>
        void Reserve(float height)
        {
            if (y + height > Client.Height && y > bodyTop) NewPage();
        }

        public void Picture(Image image, SizeF size, XtraCharts.Printing.PrintSizeMode sizeMode)
        {
            var room = new SizeF(Client.Width, Client.Height - bodyTop);
            if (sizeMode == XtraCharts.Printing.PrintSizeMode.Stretch) size = new SizeF(room.Width, size.Height * room.Width / size.Width);
            float shrink = Math.Min(1, Math.Min(room.Width / size.Width, room.Height / size.Height));
            size = new SizeF(size.Width * shrink, size.Height * shrink);
            Reserve(size.Height);
            pages[pages.Count - 1].Add(new ImageBrick { Image = image, Rect = new RectangleF((Client.Width - size.Width) / 2, y, size.Width, size.Height), BorderWidth = 0 });
            y += size.Height;
        }

        /// <summary>The first row (the captions) in bold on grey, then the rows; columns as wide as their
        /// widest text, scaled to the page width.</summary>
        public void Table(List<string[]> table, Font font)
        {
            if (table.Count == 0 || table[0].Length == 0) return;
            var graph = System.Graph;
            // The bricks are written after this returns: the bold font stays undisposed.
            var bold = new Font(font, FontStyle.Bold);
            int columns = table[0].Length;
            var widths = Enumerable.Range(0, columns)
                .Select(c => table.Select((row, r) => graph.MeasureString(c < row.Length ? row[c] : "", r == 0 ? bold : font).Width).Max() + 8).ToArray();
            float total = widths.Sum(), scale = Client.Width / total;
            float rowHeight = Math.Max(graph.MeasureString("Ag", bold).Height, graph.MeasureString("Ag", font).Height) + 6;
            for (int r = 0; r < table.Count; r++)
            {
                Reserve(rowHeight);
                float x = 0;
                for (int c = 0; c < columns; c++)
                {
                    float width = widths[c] * scale;
                    pages[pages.Count - 1].Add(new TextBrick
                    {
                        Text = c < table[r].Length ? table[r][c] : "",
                        Font = r == 0 ? bold : font,
                        Rect = new RectangleF(x, y, width, rowHeight),
                        BackColor = r == 0 ? Color.FromArgb(230, 230, 230) : Color.Transparent,
                        BorderColor = Color.FromArgb(190, 190, 190),
                        BorderWidth = 0.5F,
                    });
                    x += width;
                }
                y += rowHeight;
            }
        }
    }
}

namespace DevExpress.XtraPrintingLinks
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using DevExpress.XtraPrinting;

    public class LinkCollection : Collection<Link> { }

    public class CompositeLink : Link
    {
        public CompositeLink() { }

        public CompositeLink(PrintingSystem printingSystem) : base(printingSystem) { }

        public LinkCollection Links { get; } = new LinkCollection();
        /// <summary>The space between two links, in pixels.</summary>
        public int BreakSpace { get; set; }

        internal override IEnumerable<Link> Parts => Links;
        internal override int Gap => BreakSpace;
    }
}
