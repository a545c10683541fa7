// Stand-in for the DevExpress.XtraReports.UI report controls (DevExpress is served by no registry):
// XRLabel (bound text), XRTable/XRTableRow/XRTableCell (rows split by Weight, cells by Weight),
// XRPictureBox, XRPageInfo ("Page {0}/{1}"), XRCrossBandLine and XRChart (the chart of ChartControl,
// drawn into the page as a picture). Each lays itself out through ReportRenderer.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRLabel : XRControl
    {
        public XRSummary Summary { get; set; }

        internal override void Layout(ReportRenderer renderer, PointF offset)
        {
            LayoutAt(renderer, new RectangleF(offset, SizeF));
            base.Layout(renderer, offset);
        }

        /// <summary>Writes the label's text, bound or its own, in its look as its formatting rules change it.</summary>
        internal void LayoutAt(ReportRenderer renderer, RectangleF bounds)
        {
            var font = Font;
            var foreColor = ForeColor;
            var backColor = BackColor;
            var report = RootReport;
            var row = renderer.CurrentRow(DataOwner);
            foreach (var rule in FormattingRules)
            {
                if (!rule.Applies(report, row)) continue;
                if (rule.Formatting.Font != null) font = rule.Formatting.Font;
                if (!rule.Formatting.ForeColor.IsEmpty) foreColor = rule.Formatting.ForeColor;
                if (!rule.Formatting.BackColor.IsEmpty) backColor = rule.Formatting.BackColor;
            }
            renderer.DrawBox(bounds, backColor, Borders, BorderColor, BorderWidth);
            renderer.DrawText(renderer.BoundText(this, "Text") ?? Text, font, foreColor, bounds, Padding, TextAlignment);
        }
    }

    public class XRTableCell : XRLabel
    {
        public double Weight { get; set; } = 1;
    }

    public class XRTableCellCollection : Collection<XRTableCell>
    {
        readonly XRTableRow owner;

        internal XRTableCellCollection(XRTableRow owner) { this.owner = owner; }

        public void AddRange(XRTableCell[] cells)
        {
            foreach (var cell in cells) Add(cell);
        }

        protected override void InsertItem(int index, XRTableCell item)
        {
            item.ParentControl = owner;
            base.InsertItem(index, item);
        }
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow()
        {
            Cells = new XRTableCellCollection(this);
        }

        public XRTableCellCollection Cells { get; }
        public double Weight { get; set; } = 1;
    }

    public class XRTableRowCollection : Collection<XRTableRow>
    {
        readonly XRTable owner;

        internal XRTableRowCollection(XRTable owner) { this.owner = owner; }

        public void AddRange(XRTableRow[] rows)
        {
            foreach (var row in rows) Add(row);
        }

        protected override void InsertItem(int index, XRTableRow item)
        {
            item.ParentControl = owner;
            base.InsertItem(index, item);
        }
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        public XRTable()
        {
            Rows = new XRTableRowCollection(this);
        }

        public XRTableRowCollection Rows { get; }

        /// <summary>Rows share the table's height by their Weight, cells a row's width by theirs.</summary>
        internal override void Layout(ReportRenderer renderer, PointF offset)
        {
            var rows = Rows.Where(r => r.Visible).ToList();
            double rowWeights = rows.Sum(r => r.Weight);
            float top = offset.Y;
            foreach (var row in rows)
            {
                float height = rowWeights > 0 ? (float)(HeightF * row.Weight / rowWeights) : HeightF / rows.Count;
                var cells = row.Cells.Where(c => c.Visible).ToList();
                double cellWeights = cells.Sum(c => c.Weight);
                float left = offset.X;
                foreach (var cell in cells)
                {
                    float width = cellWeights > 0 ? (float)(WidthF * cell.Weight / cellWeights) : WidthF / cells.Count;
                    cell.LayoutAt(renderer, new RectangleF(left, top, width, height));
                    left += width;
                }
                top += height;
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageAlignment ImageAlignment { get; set; }

        internal override void Layout(ReportRenderer renderer, PointF offset)
        {
            var bounds = new RectangleF(offset, SizeF);
            renderer.DrawBox(bounds, BackColor, Borders, BorderColor, BorderWidth);
            if (Image != null)
            {
                // The picture at its own size (hundredths of an inch from its resolution), shrunk to fit.
                var size = new SizeF(Image.Width * 100F / Image.HorizontalResolution, Image.Height * 100F / Image.VerticalResolution);
                // The picture is always shrunk to fit its bounds and never enlarged. DevExpress's
                // XRPictureBox, by default (Sizing Normal), draws the picture at its own size
                // unless its Sizing says otherwise.
                float shrink = Math.Min(1, Math.Min(bounds.Width / size.Width, bounds.Height / size.Height));
                size = new SizeF(size.Width * shrink, size.Height * shrink);
                int value = (int)ImageAlignment;
                int column = value == 0 ? 0 : (value - 1) % 3, line = value == 0 ? 0 : (value - 1) / 3;
                float x = bounds.X + (bounds.Width - size.Width) * column / 2f, y = bounds.Y + (bounds.Height - size.Height) * line / 2f;
                var image = Image;
                renderer.Add((canvas, page, pages) => canvas.DrawImage(image, new RectangleF(x, y, size.Width, size.Height)));
            }
            base.Layout(renderer, offset);
        }
    }

    public class XRPageInfo : XRControl
    {
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;
        /// <summary>{0} the page number, {1} the number of pages.</summary>
        public string Format { get; set; }

        internal override void Layout(ReportRenderer renderer, PointF offset)
        {
            var bounds = new RectangleF(offset, SizeF);
            var font = Font;
            var color = ForeColor;
            var padding = Padding;
            var alignment = TextAlignment;
            var format = Format ?? (PageInfo == PageInfo.Number ? "{0}" : "{0} / {1}");
            renderer.DrawBox(bounds, BackColor, Borders, BorderColor, BorderWidth);
            renderer.Add((canvas, page, pages) => ReportRenderer.WriteText(canvas, string.Format(format, page + 1, pages), font, color, bounds, padding, alignment));
        }
    }

    public class XRCrossBandControl : XRControl
    {
        public Band StartBand { get; set; }
        public Band EndBand { get; set; }
        public PointFloat StartPointFloat { get; set; }
        public PointFloat EndPointFloat { get; set; }
        public VerticalAnchorStyles AnchorVertical { get; set; }
    }

    /// <summary>A line from StartPointFloat in StartBand to EndPointFloat in EndBand, WidthF thick.</summary>
    public class XRCrossBandLine : XRCrossBandControl
    {
        /// <summary>Draws the part of the line in <paramref name="band"/>, laid out at <paramref name="bandTop"/>.</summary>
        internal void LayoutIn(ReportRenderer renderer, Band band, float bandTop)
        {
            if (band != StartBand && band != EndBand) return;
            float top = bandTop + (band == StartBand ? StartPointFloat.Y : 0);
            float bottom = bandTop + (band == EndBand ? EndPointFloat.Y : band.HeightF);
            var rect = new RectangleF(LocationFloat.X, top, Math.Max(1, WidthF), Math.Max(0, bottom - top));
            var color = ForeColor;
            renderer.Add((canvas, page, pages) => canvas.FillRectangle(color, rect));
        }
    }

    public class XRChart : XRControl, ISupportInitialize
    {
        readonly ChartModel chart;

        public XRChart()
        {
            chart = new ChartModel(this);
            // The control's Borders draw its border.
            chart.BorderOptions.Visibility = DefaultBoolean.False;
        }

        public event CustomDrawSeriesEventHandler CustomDrawSeries { add => chart.CustomDrawSeries += value; remove => chart.CustomDrawSeries -= value; }

        public object DataSource { get => chart.DataSource; set => chart.DataSource = value; }
        public string SeriesDataMember { get => chart.SeriesDataMember; set => chart.SeriesDataMember = value; }
        public SeriesCollection Series => chart.Series;
        public SeriesBase SeriesTemplate => chart.SeriesTemplate;
        public Diagram Diagram { get => chart.Diagram; set => chart.Diagram = value; }
        public Legend Legend => chart.Legend;
        public EmptyChartText EmptyChartText => chart.EmptyChartText;
        public ChartTitleCollection Titles => chart.Titles;
        public PaletteRepository PaletteRepository => chart.PaletteRepository;
        public string PaletteName { get => chart.PaletteName; set => chart.PaletteName = value; }

        public Series[] SeriesSerializable
        {
            get { var result = new Series[Series.Count]; Series.CopyTo(result, 0); return result; }
            set
            {
                Series.Clear();
                foreach (var series in value ?? new Series[0]) Series.Add(series);
            }
        }

        /// <summary>Draws the chart with its data now (pixels of 1/96 inch, at twice the detail) and
        /// places the picture on the page.</summary>
        internal override void Layout(ReportRenderer renderer, PointF offset)
        {
            var bounds = new RectangleF(offset, SizeF);
            var image = chart.ToImage(new Size((int)Math.Round(SizeF.Width * 0.96F), (int)Math.Round(SizeF.Height * 0.96F)), 2F);
            renderer.Add((canvas, page, pages) => canvas.DrawImage(image, bounds));
            renderer.DrawBox(bounds, Color.Transparent, Borders, BorderColor, BorderWidth);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
