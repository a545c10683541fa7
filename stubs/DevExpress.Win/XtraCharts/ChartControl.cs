// Stand-in for DevExpress.XtraCharts.ChartControl and its events (DevExpress is served by no registry): a
// WinForms control that draws its chart (ChartModel: series from the DataSource, diagram, axes, legend,
// titles) and raises CustomDrawSeries and CustomDrawAxisLabel while painting. SaveToStream/LoadFromStream
// copy the layout; OptionsPrint says how a print link fits it to the page.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraCharts.Printing;

namespace DevExpress.XtraCharts
{
    public class AxisLabelItemBase
    {
        internal AxisLabelItemBase(AxisBase axis, object axisValue, string text)
        {
            Axis = axis;
            AxisValue = axisValue;
            Text = text;
        }

        public AxisBase Axis { get; }
        public object AxisValue { get; }
        public string Text { get; set; }
    }

    public class CustomDrawAxisLabelEventArgs : EventArgs
    {
        internal CustomDrawAxisLabelEventArgs(AxisLabelItemBase item) { Item = item; }

        public AxisLabelItemBase Item { get; }
    }

    public delegate void CustomDrawAxisLabelEventHandler(object sender, CustomDrawAxisLabelEventArgs e);

    public class CustomDrawSeriesEventArgs : EventArgs
    {
        internal CustomDrawSeriesEventArgs(Series series, DrawOptions legendDrawOptions)
        {
            Series = series;
            LegendDrawOptions = legendDrawOptions;
        }

        public Series Series { get; }
        public DrawOptions LegendDrawOptions { get; }
        /// <summary>Drawn in the legend instead of the series' colour marker.</summary>
        public Image LegendMarkerImage { get; set; }
        /// <summary>Whether the chart disposes <see cref="LegendMarkerImage"/> after drawing it.</summary>
        public bool DisposeLegendMarkerImage { get; set; }
    }

    public delegate void CustomDrawSeriesEventHandler(object sender, CustomDrawSeriesEventArgs e);

    public class ChartControl : Control, ISupportInitialize
    {
        readonly ChartModel chart;

        public ChartControl()
        {
            chart = new ChartModel(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public event CustomDrawSeriesEventHandler CustomDrawSeries { add => chart.CustomDrawSeries += value; remove => chart.CustomDrawSeries -= value; }
        public event CustomDrawAxisLabelEventHandler CustomDrawAxisLabel { add => chart.CustomDrawAxisLabel += value; remove => chart.CustomDrawAxisLabel -= value; }

        public object DataSource { get => chart.DataSource; set { chart.DataSource = value; Invalidate(); } }
        public string SeriesDataMember { get => chart.SeriesDataMember; set { chart.SeriesDataMember = value; Invalidate(); } }
        public SortingMode SeriesSorting { get => chart.SeriesSorting; set { chart.SeriesSorting = value; Invalidate(); } }
        public SeriesCollection Series => chart.Series;
        public SeriesBase SeriesTemplate => chart.SeriesTemplate;
        public Diagram Diagram { get => chart.Diagram; set { chart.Diagram = value; Invalidate(); } }
        public Legend Legend => chart.Legend;
        public EmptyChartText EmptyChartText => chart.EmptyChartText;
        public RectangularBorder BorderOptions => chart.BorderOptions;
        public ChartOptionsPrint OptionsPrint { get; } = new ChartOptionsPrint();

        /// <summary>The space between the control's edge and the chart.</summary>
        public new RectangleIndents Padding { get; } = new RectangleIndents(0);

        /// <summary>The control's bindings; setting null clears them (the chart binds through DataSource).</summary>
        public new ControlBindingsCollection DataBindings
        {
            get => base.DataBindings;
            set { if (value == null) base.DataBindings.Clear(); }
        }

        /// <summary>Replaces the Series collection (the designer's form of it).</summary>
        public Series[] SeriesSerializable
        {
            get { var result = new Series[Series.Count]; Series.CopyTo(result, 0); return result; }
            set
            {
                Series.Clear();
                foreach (var series in value ?? new Series[0]) Series.Add(series);
                Invalidate();
            }
        }

        public PaletteEntry[] GetPaletteEntries(int count) => chart.GetPaletteEntries(count);

        public void SaveToStream(Stream stream) => chart.Save(stream);

        public void LoadFromStream(Stream stream)
        {
            chart.Load(stream);
            Invalidate();
        }

        public void BeginInit() { }

        public void EndInit() => Invalidate();

        Rectangle ChartBounds => new Rectangle(Padding.Left, Padding.Top,
            Math.Max(1, Width - Padding.Left - Padding.Right), Math.Max(1, Height - Padding.Top - Padding.Bottom));

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            chart.Draw(e.Graphics, ChartBounds);
        }

        /// <summary>The chart as a picture of the control's size, for print links.</summary>
        internal Bitmap ToImage(float resolution) => chart.ToImage(new Size(Math.Max(1, Width), Math.Max(1, Height)), resolution);
    }
}

namespace DevExpress.XtraCharts.Printing
{
    public enum PrintSizeMode { None, Stretch, Zoom }

    public class ChartOptionsPrint
    {
        public PrintSizeMode SizeMode { get; set; }
    }
}
