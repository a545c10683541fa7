// Part of the DevExpress.XtraCharts stand-in (DevExpress is served by no registry): the chart that
// ChartControl (on screen) and XRChart (in reports) share. It builds series points from the DataSource
// (SeriesDataMember splits rows into series made from SeriesTemplate), raises CustomDrawSeries and
// CustomDrawAxisLabel, and draws titles, legend, axes and line/bar/pie views with System.Drawing
// (Mono's System.Windows.Forms.DataVisualization throws NotImplementedException, and a report chart
// must draw without a display). Save/Load copy its layout as XML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    internal sealed class ChartModel
    {
        static readonly Regex PatternField = new Regex(@"\{([ASV])(?::([^}]*))?\}", RegexOptions.Compiled);
        readonly object sender;
        Diagram diagram;

        public ChartModel(object sender)
        {
            this.sender = sender;
        }

        public object DataSource { get; set; }
        public string SeriesDataMember { get; set; }
        public SortingMode SeriesSorting { get; set; }
        public SeriesCollection Series { get; } = new SeriesCollection();
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();
        public Legend Legend { get; } = new Legend();
        public EmptyChartText EmptyChartText { get; } = new EmptyChartText();
        public ChartTitleCollection Titles { get; } = new ChartTitleCollection();
        public PaletteRepository PaletteRepository { get; } = new PaletteRepository();
        public string PaletteName { get; set; }
        public RectangularBorder BorderOptions { get; } = new RectangularBorder();
        public CustomDrawSeriesEventHandler CustomDrawSeries;
        public CustomDrawAxisLabelEventHandler CustomDrawAxisLabel;

        /// <summary>The view of the first series, or of the series template when there is none.</summary>
        ViewType ViewKind => (Series.Count > 0 ? Series[0].View : SeriesTemplate.View).Kind;

        /// <summary>The diagram of the current view: a view that needs another kind of diagram replaces it
        /// (XYDiagram for line and bar views, XYDiagram3D for Manhattan bars, SimpleDiagram for pies).</summary>
        public Diagram Diagram
        {
            get
            {
                var kind = ViewKind;
                bool fits = kind == ViewType.Pie ? diagram is SimpleDiagram : kind == ViewType.ManhattanBar ? diagram is XYDiagram3D : diagram is XYDiagram;
                if (!fits) Diagram = kind == ViewType.Pie ? new SimpleDiagram() : kind == ViewType.ManhattanBar ? new XYDiagram3D() : (Diagram)new XYDiagram();
                return diagram;
            }
            set
            {
                diagram = value;
                if (value != null) value.Owner = this;
            }
        }

        AxisBase ArgumentAxis => Diagram is XYDiagram xy ? (AxisBase)xy.AxisX : Diagram is XYDiagram3D xy3 ? xy3.AxisX : null;
        AxisBase ValueAxis => Diagram is XYDiagram xy ? (AxisBase)xy.AxisY : Diagram is XYDiagram3D xy3 ? xy3.AxisY : null;

        Palette Palette => PaletteRepository[PaletteName] ?? Palette.Default;

        public PaletteEntry[] GetPaletteEntries(int count)
        {
            var palette = Palette;
            return Enumerable.Range(0, Math.Max(0, count)).Select(palette.EntryAt).ToArray();
        }

        #region Points
        /// <summary>The series to draw: one per distinct SeriesDataMember value (made from the template),
        /// then the Series collection, each with its points read from the DataSource.</summary>
        internal List<Series> ActualSeries()
        {
            var result = new List<Series>();
            // The series made from the template stand first in the Series collection, in drawing order,
            // so that Series.IndexOf(e.Series) in a CustomDrawSeries handler gives the palette index.
            for (int i = Series.Count - 1; i >= 0; i--)
                if (Series[i].Generated) Series.RemoveAt(i);
            var explicitSeries = Series.ToList();
            var rows = DataSource == null ? new List<object>() : DataSourceHelper.GetList(DataSource).Cast<object>().ToList();
            if (!string.IsNullOrEmpty(SeriesDataMember) && DataSource != null)
            {
                var groups = new List<KeyValuePair<string, List<object>>>();
                foreach (var row in rows)
                {
                    var name = Text(DataSourceHelper.GetValue(row, SeriesDataMember));
                    var index = groups.FindIndex(g => g.Key == name);
                    if (index < 0) groups.Add(new KeyValuePair<string, List<object>>(name, new List<object> { row }));
                    else groups[index].Value.Add(row);
                }
                if (SeriesSorting == SortingMode.Ascending) groups = groups.OrderBy(g => g.Key, StringComparer.CurrentCulture).ToList();
                else if (SeriesSorting == SortingMode.Descending) groups = groups.OrderByDescending(g => g.Key, StringComparer.CurrentCulture).ToList();
                foreach (var group in groups)
                {
                    var series = new Series
                    {
                        Generated = true,
                        Name = group.Key,
                        View = SeriesTemplate.View,
                        ArgumentDataMember = SeriesTemplate.ArgumentDataMember,
                        LabelsVisibility = SeriesTemplate.LabelsVisibility,
                        LegendTextPattern = SeriesTemplate.LegendTextPattern,
                        SeriesPointsSorting = SeriesTemplate.SeriesPointsSorting,
                        Label = SeriesTemplate.Label,
                    };
                    series.ValueDataMembers.AddRange(SeriesTemplate.ValueDataMembers.ToArray());
                    Fill(series, group.Value);
                    Series.Insert(result.Count, series);
                    result.Add(series);
                }
            }
            foreach (var series in explicitSeries)
            {
                if (DataSource != null && !string.IsNullOrEmpty(series.ArgumentDataMember)) Fill(series, rows);
                result.Add(series);
            }
            return result;
        }

        void Fill(Series series, IEnumerable<object> rows)
        {
            series.Points.Clear();
            var valueMember = series.ValueDataMembers.FirstOrDefault();
            foreach (var row in rows)
            {
                var argument = DataSourceHelper.GetValue(row, series.ArgumentDataMember);
                var value = DataSourceHelper.GetValue(row, valueMember);
                if (argument == null || argument is DBNull || value == null || value is DBNull) continue;
                double number;
                try { number = Convert.ToDouble(value, CultureInfo.InvariantCulture); }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { continue; }
                series.Points.Add(new KeyValuePair<object, double>(argument, number));
            }
            var scale = ArgumentAxis?.DateTimeScaleOptions;
            if (series.View.Kind != ViewType.Pie && scale != null && scale.ScaleMode == ScaleMode.Manual && series.Points.All(p => p.Key is DateTime))
            {
                // A manual date-time scale groups the points by its measure unit (averaging them, the
                // default aggregate function).
                var grouped = series.Points.GroupBy(p => UnitStart((DateTime)p.Key, scale.MeasureUnit))
                    .Select(g => new KeyValuePair<object, double>(g.Key, g.Average(p => p.Value))).ToList();
                series.Points.Clear();
                series.Points.AddRange(grouped);
            }
            if (series.SeriesPointsSorting == SortingMode.Ascending) Sort(series.Points, 1);
            else if (series.SeriesPointsSorting == SortingMode.Descending) Sort(series.Points, -1);
        }

        static void Sort(List<KeyValuePair<object, double>> points, int direction)
        {
            var sorted = points.OrderBy(p => p.Value * direction).ToList();
            points.Clear();
            points.AddRange(sorted);
        }

        static DateTime UnitStart(DateTime date, DateTimeMeasureUnit unit)
        {
            switch (unit)
            {
                case DateTimeMeasureUnit.Week:
                    int diff = (7 + (date.DayOfWeek - CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek)) % 7;
                    return date.Date.AddDays(-diff);
                case DateTimeMeasureUnit.Month: return new DateTime(date.Year, date.Month, 1);
                case DateTimeMeasureUnit.Quarter: return new DateTime(date.Year, (date.Month - 1) / 3 * 3 + 1, 1);
                case DateTimeMeasureUnit.Year: return new DateTime(date.Year, 1, 1);
                default: return date.Date;
            }
        }

        /// <summary>The arguments of all series, in axis order (dates and numbers ascending).</summary>
        static List<object> Arguments(List<Series> series)
        {
            var arguments = new List<object>();
            foreach (var point in series.SelectMany(s => s.Points))
                if (!arguments.Any(a => DataSourceHelper.ValuesEqual(a, point.Key))) arguments.Add(point.Key);
            if (arguments.Count > 0 && arguments.All(a => a is DateTime)) return arguments.OrderBy(a => (DateTime)a).ToList();
            if (arguments.Count > 0 && arguments.All(a => a is IConvertible && !(a is string) && !(a is DateTime)))
                return arguments.OrderBy(a => Convert.ToDouble(a, CultureInfo.InvariantCulture)).ToList();
            return arguments;
        }

        internal double MaxAxisValue(bool argumentAxis)
        {
            var series = ActualSeries();
            if (argumentAxis) return Math.Max(0, Arguments(series).Count - 1);
            var values = series.SelectMany(s => s.Points).Select(p => p.Value).ToList();
            return values.Count == 0 ? 0 : values.Max();
        }
        #endregion

        #region Drawing
        static string Text(object value) => value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);

        internal static string Format(string pattern, string seriesName, object argument, double value)
        {
            return PatternField.Replace(pattern, m =>
            {
                object field = m.Groups[1].Value == "S" ? seriesName : m.Groups[1].Value == "A" ? argument : (object)value;
                return m.Groups[2].Success && field is IFormattable formattable
                    ? formattable.ToString(m.Groups[2].Value, CultureInfo.CurrentCulture)
                    : Text(field);
            });
        }

        string DefaultArgumentPattern(object argument)
        {
            if (!(argument is DateTime)) return "{A}";
            var scale = ArgumentAxis?.DateTimeScaleOptions;
            if (scale == null || scale.ScaleMode != ScaleMode.Manual) return "{A:d}";
            switch (scale.MeasureUnit)
            {
                case DateTimeMeasureUnit.Month:
                case DateTimeMeasureUnit.Quarter: return "{A:MMM yyyy}";
                case DateTimeMeasureUnit.Year: return "{A:yyyy}";
                default: return "{A:d}";
            }
        }

        string AxisLabelText(AxisBase axis, object axisValue, string text)
        {
            var args = new CustomDrawAxisLabelEventArgs(new AxisLabelItemBase(axis, axisValue, text));
            CustomDrawAxisLabel?.Invoke(sender, args);
            return args.Item.Text;
        }

        sealed class LegendItem
        {
            public string Text;
            public Color Color;
            public Image Marker;
            public bool DisposeMarker;
            public bool Line;
        }

        /// <summary>Draws the chart into <paramref name="bounds"/>.</summary>
        public void Draw(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(Brushes.White, bounds);
            if (BorderOptions.Visible)
                using (var pen = new Pen(BorderOptions.Color, BorderOptions.Thickness))
                    g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            var area = RectangleF.Inflate(bounds, -6, -4);
            foreach (var title in Titles)
            {
                if (string.IsNullOrEmpty(title.Text)) continue;
                var size = g.MeasureString(title.Text, title.Font, (int)Math.Max(1, area.Width));
                using (var brush = new SolidBrush(title.TextColor))
                using (var format = new StringFormat { Alignment = title.Alignment })
                    g.DrawString(title.Text, title.Font, brush, new RectangleF(area.X, area.Y, area.Width, size.Height), format);
                area.Y += size.Height + 4;
                area.Height -= size.Height + 4;
            }
            var series = ActualSeries();
            if (!series.Any(s => s.Points.Count > 0))
            {
                using (var brush = new SolidBrush(EmptyChartText.TextColor))
                using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    g.DrawString(EmptyChartText.Text ?? "", EmptyChartText.Font, brush, area, format);
                return;
            }
            var palette = Palette;
            bool pie = series[0].View.Kind == ViewType.Pie;
            var items = new List<LegendItem>();
            for (int i = 0; i < series.Count; i++)
            {
                var color = palette.EntryAt(i).Color;
                var args = new CustomDrawSeriesEventArgs(series[i], new DrawOptions(color));
                CustomDrawSeries?.Invoke(sender, args);
                if (pie) continue;
                var pattern = string.IsNullOrEmpty(series[i].LegendTextPattern) ? "{S}" : series[i].LegendTextPattern;
                items.Add(new LegendItem
                {
                    Text = Format(pattern, series[i].Name, null, 0),
                    Color = color,
                    Marker = args.LegendMarkerImage,
                    DisposeMarker = args.DisposeLegendMarkerImage,
                    Line = series[i].View is LineSeriesView,
                });
            }
            var piePoints = pie ? PiePoints(series[0]) : null;
            if (pie)
            {
                var pattern = string.IsNullOrEmpty(series[0].LegendTextPattern) ? "{A}" : series[0].LegendTextPattern;
                for (int i = 0; i < piePoints.Count; i++)
                    items.Add(new LegendItem { Text = Format(pattern, series[0].Name, piePoints[i].Key, piePoints[i].Value), Color = palette.EntryAt(i).Color });
            }
            area = DrawLegend(g, area, items);
            foreach (var item in items.Where(it => it.DisposeMarker)) item.Marker?.Dispose();
            if (pie) DrawPie(g, area, series[0], piePoints, palette);
            else DrawXY(g, area, series, palette);
        }

        /// <summary>Draws the legend at its place and returns what is left of <paramref name="area"/>.</summary>
        RectangleF DrawLegend(Graphics g, RectangleF area, List<LegendItem> items)
        {
            if (items.Count == 0) return area;
            var font = Legend.Font;
            float textHeight = font.GetHeight(g);
            var sizes = items.Select(it =>
            {
                var marker = it.Marker?.Size ?? Legend.MarkerSize;
                var text = g.MeasureString(it.Text, font);
                return new SizeF(marker.Width + 4 + text.Width, Math.Max(marker.Height, textHeight));
            }).ToList();
            var margins = Legend.Margins;
            var positions = new List<PointF>();
            SizeF legendSize;
            if (Legend.Direction == LegendDirection.LeftToRight)
            {
                // Rows of items flowing left to right across the chart.
                float x = 0, y = 0, rowHeight = 0, width = 0, maxWidth = area.Width - margins.Left - margins.Right;
                for (int i = 0; i < items.Count; i++)
                {
                    if (x > 0 && x + sizes[i].Width > maxWidth)
                    {
                        x = 0;
                        y += rowHeight + 2;
                        rowHeight = 0;
                    }
                    positions.Add(new PointF(x, y));
                    x += sizes[i].Width + 12;
                    width = Math.Max(width, x - 12);
                    rowHeight = Math.Max(rowHeight, sizes[i].Height);
                }
                legendSize = new SizeF(width, y + rowHeight);
            }
            else
            {
                float y = 0;
                foreach (var size in sizes)
                {
                    positions.Add(new PointF(0, y));
                    y += size.Height + 2;
                }
                legendSize = new SizeF(sizes.Max(s => s.Width), y - 2);
            }
            float outerWidth = legendSize.Width + margins.Left + margins.Right, outerHeight = legendSize.Height + margins.Top + margins.Bottom;
            float left, top;
            if (Legend.Direction == LegendDirection.LeftToRight)
            {
                left = Legend.AlignmentHorizontal == LegendAlignmentHorizontal.Left ? area.Left
                    : Legend.AlignmentHorizontal == LegendAlignmentHorizontal.Center ? area.Left + (area.Width - outerWidth) / 2
                    : area.Right - outerWidth;
                if (Legend.AlignmentVertical == LegendAlignmentVertical.Top)
                {
                    top = area.Top;
                    area = new RectangleF(area.X, area.Y + outerHeight, area.Width, area.Height - outerHeight);
                }
                else
                {
                    top = area.Bottom - outerHeight;
                    area = new RectangleF(area.X, area.Y, area.Width, area.Height - outerHeight);
                }
            }
            else
            {
                top = Legend.AlignmentVertical == LegendAlignmentVertical.Top ? area.Top
                    : Legend.AlignmentVertical == LegendAlignmentVertical.Center ? area.Top + (area.Height - outerHeight) / 2
                    : area.Bottom - outerHeight;
                if (Legend.AlignmentHorizontal == LegendAlignmentHorizontal.Left)
                {
                    left = area.Left;
                    area = new RectangleF(area.X + outerWidth, area.Y, area.Width - outerWidth, area.Height);
                }
                else
                {
                    left = area.Right - outerWidth;
                    area = new RectangleF(area.X, area.Y, area.Width - outerWidth, area.Height);
                }
            }
            if (Legend.Border.Visible)
                using (var pen = new Pen(Legend.Border.Color, Legend.Border.Thickness))
                    g.DrawRectangle(pen, left, top, outerWidth, outerHeight);
            for (int i = 0; i < items.Count; i++)
            {
                float x = left + margins.Left + positions[i].X, y = top + margins.Top + positions[i].Y;
                var marker = items[i].Marker?.Size ?? Legend.MarkerSize;
                float markerTop = y + (sizes[i].Height - marker.Height) / 2;
                if (items[i].Marker != null) g.DrawImage(items[i].Marker, x, markerTop, marker.Width, marker.Height);
                else if (items[i].Line)
                    using (var pen = new Pen(items[i].Color, 3)) g.DrawLine(pen, x, markerTop + marker.Height / 2f, x + marker.Width, markerTop + marker.Height / 2f);
                else
                    using (var brush = new SolidBrush(items[i].Color)) g.FillRectangle(brush, x, markerTop, marker.Width, marker.Height);
                g.DrawString(items[i].Text, font, Brushes.Black, x + marker.Width + 4, y + (sizes[i].Height - textHeight) / 2);
            }
            return area;
        }

        static List<KeyValuePair<object, double>> PiePoints(Series series) =>
            series.Points.GroupBy(p => Text(p.Key)).Select(g => new KeyValuePair<object, double>(g.First().Key, g.Sum(p => p.Value))).Where(p => p.Value > 0).ToList();

        void DrawPie(Graphics g, RectangleF area, Series series, List<KeyValuePair<object, double>> points, Palette palette)
        {
            float diameter = Math.Min(area.Width, area.Height) - 10;
            if (diameter <= 0 || points.Count == 0) return;
            var rect = new RectangleF(area.X + (area.Width - diameter) / 2, area.Y + (area.Height - diameter) / 2, diameter, diameter);
            double total = points.Sum(p => p.Value);
            float start = -90;
            for (int i = 0; i < points.Count; i++)
            {
                float sweep = (float)(points[i].Value / total * 360);
                using (var brush = new SolidBrush(palette.EntryAt(i).Color)) g.FillPie(brush, rect.X, rect.Y, rect.Width, rect.Height, start, sweep);
                g.DrawPie(Pens.White, rect.X, rect.Y, rect.Width, rect.Height, start, sweep);
                if (series.LabelsVisibility != DefaultBoolean.False)
                {
                    double middle = (start + sweep / 2) * Math.PI / 180;
                    var text = Format("{V}", series.Name, points[i].Key, points[i].Value);
                    var size = g.MeasureString(text, series.Label.Font);
                    float x = rect.X + diameter / 2 + (float)(Math.Cos(middle) * diameter * 0.35) - size.Width / 2;
                    float y = rect.Y + diameter / 2 + (float)(Math.Sin(middle) * diameter * 0.35) - size.Height / 2;
                    g.DrawString(text, series.Label.Font, Brushes.White, x, y);
                }
                start += sweep;
            }
        }

        static double NiceStep(double range)
        {
            if (range <= 0) return 1;
            double rough = range / 5, magnitude = Math.Pow(10, Math.Floor(Math.Log10(rough))), fraction = rough / magnitude;
            return (fraction <= 1 ? 1 : fraction <= 2 ? 2 : fraction <= 5 ? 5 : 10) * magnitude;
        }

        void DrawXY(Graphics g, RectangleF area, List<Series> series, Palette palette)
        {
            var argumentAxis = ArgumentAxis;
            var valueAxis = ValueAxis;
            var arguments = Arguments(series);
            var values = series.SelectMany(s => s.Points).Select(p => p.Value).ToList();
            double min = Math.Min(0, values.Min()), max = Math.Max(0, values.Max());
            double step = valueAxis.NumericScaleOptions.AutoGrid || valueAxis.NumericScaleOptions.GridSpacing <= 0
                ? NiceStep(max - min) : valueAxis.NumericScaleOptions.GridSpacing;
            double low = Math.Floor(min / step) * step, high = Math.Ceiling(max / step) * step;
            if (high <= low) high = low + step;
            while ((high - low) / step > 20) step *= 2;
            high = Math.Ceiling(max / step) * step;
            if (high <= low) high = low + step;

            var valueFont = valueAxis.Label.Font;
            var valuePattern = string.IsNullOrEmpty(valueAxis.Label.TextPattern) ? "{V}" : valueAxis.Label.TextPattern;
            var ticks = new List<KeyValuePair<double, string>>();
            for (double v = low; v <= high + step / 1000; v += step)
                ticks.Add(new KeyValuePair<double, string>(v, AxisLabelText(valueAxis, v, Format(valuePattern, null, null, v))));
            float valueLabelWidth = ticks.Max(t => g.MeasureString(t.Value, valueFont).Width);

            var argumentFont = argumentAxis.Label.Font;
            var argumentTexts = arguments.Select(a =>
            {
                var pattern = string.IsNullOrEmpty(argumentAxis.Label.TextPattern) ? DefaultArgumentPattern(a) : argumentAxis.Label.TextPattern;
                return AxisLabelText(argumentAxis, a, Format(pattern, null, a, 0));
            }).ToList();
            int maxLines = argumentAxis.Label.MaxLineCount > 0 ? argumentAxis.Label.MaxLineCount : 2;
            float lineHeight = argumentFont.GetHeight(g);
            float argumentLabelHeight = lineHeight * Math.Min(maxLines, argumentTexts.Count == 0 ? 1 : argumentTexts.Max(t => Math.Max(1, t.Split(' ').Length)));

            var plot = new RectangleF(area.X + valueLabelWidth + 6, area.Y + 6, area.Width - valueLabelWidth - 12, area.Height - argumentLabelHeight - 12);
            if (plot.Width <= 0 || plot.Height <= 0) return;
            Func<double, float> y = v => plot.Bottom - (float)((v - low) / (high - low) * plot.Height);
            float slot = plot.Width / Math.Max(1, arguments.Count);

            using (var grid = new Pen(Color.FromArgb(222, 222, 222)))
            using (var format = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
                foreach (var tick in ticks)
                {
                    float ty = y(tick.Key);
                    g.DrawLine(grid, plot.Left, ty, plot.Right, ty);
                    g.DrawString(tick.Value, valueFont, Brushes.DimGray, new RectangleF(area.X, ty - lineHeight, valueLabelWidth + 2, lineHeight * 2), format);
                }
            using (var axisPen = new Pen(Color.Gray))
            {
                g.DrawLine(axisPen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                g.DrawLine(axisPen, plot.Left, plot.Top, plot.Left, plot.Bottom);
                if ((Diagram as XYDiagram)?.DefaultPane.BorderVisible == true) g.DrawRectangle(axisPen, plot.X, plot.Y, plot.Width, plot.Height);
            }
            float widest = argumentTexts.Count == 0 ? 0 : argumentTexts.Max(t => t.Split(' ').Max(w => g.MeasureString(w, argumentFont).Width));
            int every = Math.Max(1, (int)Math.Ceiling((widest + 4) / slot));
            using (var format = new StringFormat { Alignment = StringAlignment.Center })
                for (int i = 0; i < argumentTexts.Count; i += every)
                    g.DrawString(argumentTexts[i], argumentFont, Brushes.DimGray,
                        new RectangleF(plot.Left + slot * i + slot / 2 - slot * every / 2f, plot.Bottom + 4, slot * every, argumentLabelHeight), format);

            var bars = series.Where(s => s.View.Kind != ViewType.Line).ToList();
            float group = slot * 0.7f, barWidth = bars.Count == 0 ? 0 : group / bars.Count;
            for (int s = 0; s < series.Count; s++)
            {
                var color = palette.EntryAt(s).Color;
                var points = series[s].Points.Select(p => new { Index = arguments.FindIndex(a => DataSourceHelper.ValuesEqual(a, p.Key)), p.Value })
                    .OrderBy(p => p.Index).ToList();
                if (series[s].View is LineSeriesView line)
                {
                    var screen = points.Select(p => new PointF(plot.Left + slot * (p.Index + 0.5f), y(p.Value))).ToArray();
                    using (var pen = new Pen(color, Math.Max(1, line.LineStyle.Thickness)))
                        if (screen.Length > 1) g.DrawLines(pen, screen);
                    if (line.MarkerVisibility != DefaultBoolean.False || screen.Length == 1)
                        using (var brush = new SolidBrush(color))
                            foreach (var point in screen) g.FillEllipse(brush, point.X - 3, point.Y - 3, 6, 6);
                }
                else
                {
                    int b = bars.IndexOf(series[s]);
                    using (var brush = new SolidBrush(color))
                    using (var dark = new SolidBrush(Color.FromArgb(color.A, color.R * 7 / 10, color.G * 7 / 10, color.B * 7 / 10)))
                        foreach (var p in points)
                        {
                            float x = plot.Left + slot * p.Index + (slot - group) / 2 + barWidth * b;
                            float top = Math.Min(y(p.Value), y(0)), height = Math.Abs(y(p.Value) - y(0));
                            g.FillRectangle(brush, x, top, Math.Max(1, barWidth - 1), height);
                            if (series[s].View.Kind == ViewType.ManhattanBar && height > 0)
                            {
                                // The depth of a Manhattan bar: its top and right faces.
                                float depth = Math.Min(barWidth * 0.3f, 6);
                                g.FillPolygon(dark, new[] { new PointF(x, top), new PointF(x + depth, top - depth), new PointF(x + barWidth - 1 + depth, top - depth), new PointF(x + barWidth - 1, top) });
                                g.FillPolygon(dark, new[] { new PointF(x + barWidth - 1, top), new PointF(x + barWidth - 1 + depth, top - depth), new PointF(x + barWidth - 1 + depth, top + height - depth), new PointF(x + barWidth - 1, top + height) });
                            }
                        }
                }
                if (series[s].LabelsVisibility == DefaultBoolean.True)
                    using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far })
                        foreach (var p in points)
                            g.DrawString(Format("{V}", series[s].Name, null, p.Value), series[s].Label.Font, Brushes.Black,
                                new RectangleF(plot.Left + slot * p.Index, y(p.Value) - 40, slot, 38), format);
            }
        }

        /// <summary>The chart drawn on a bitmap of <paramref name="size"/> pixels, at <paramref name="resolution"/> times the detail.</summary>
        public Bitmap ToImage(Size size, float resolution = 1)
        {
            var bitmap = new Bitmap(Math.Max(1, (int)(size.Width * resolution)), Math.Max(1, (int)(size.Height * resolution)));
            bitmap.SetResolution(96 * resolution, 96 * resolution);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.ScaleTransform(resolution, resolution);
                Draw(g, new Rectangle(Point.Empty, size));
            }
            return bitmap;
        }
        #endregion

        #region Layout
        static readonly FontConverter Fonts = new FontConverter();

        static XElement FontElement(string name, Font font) => new XElement(name, Fonts.ConvertToInvariantString(font));
        static Font ReadFont(XElement element, Font current) => element == null ? current : (Font)Fonts.ConvertFromInvariantString(element.Value);

        static XElement SeriesElement(string name, SeriesBase series, string seriesName) => new XElement(name,
            new XAttribute("Name", seriesName ?? ""),
            new XAttribute("View", series.View.Kind),
            new XAttribute("Argument", series.ArgumentDataMember ?? ""),
            new XAttribute("Values", series.ValueDataMembersSerializable),
            new XAttribute("LegendTextPattern", series.LegendTextPattern ?? ""),
            new XAttribute("PointsSorting", series.SeriesPointsSorting),
            new XAttribute("Labels", series.LabelsVisibility),
            new XAttribute("Thickness", (series.View as LineSeriesView)?.LineStyle.Thickness ?? 0),
            new XAttribute("Markers", (series.View as LineSeriesView)?.MarkerVisibility ?? DefaultBoolean.Default));

        static void ReadSeries(XElement element, SeriesBase series)
        {
            series.View = SeriesViewBase.Create((ViewType)Enum.Parse(typeof(ViewType), (string)element.Attribute("View")));
            if (series.View is LineSeriesView line)
            {
                line.LineStyle.Thickness = (int)element.Attribute("Thickness");
                line.MarkerVisibility = (DefaultBoolean)Enum.Parse(typeof(DefaultBoolean), (string)element.Attribute("Markers"));
            }
            series.ArgumentDataMember = NullIfEmpty((string)element.Attribute("Argument"));
            series.ValueDataMembersSerializable = (string)element.Attribute("Values");
            series.LegendTextPattern = NullIfEmpty((string)element.Attribute("LegendTextPattern"));
            series.SeriesPointsSorting = (SortingMode)Enum.Parse(typeof(SortingMode), (string)element.Attribute("PointsSorting"));
            series.LabelsVisibility = (DefaultBoolean)Enum.Parse(typeof(DefaultBoolean), (string)element.Attribute("Labels"));
        }

        static string NullIfEmpty(string value) => string.IsNullOrEmpty(value) ? null : value;

        static XElement AxisElement(string name, AxisBase axis) => axis == null ? null : new XElement(name,
            new XAttribute("TextPattern", axis.Label.TextPattern ?? ""),
            new XAttribute("MaxLineCount", axis.Label.MaxLineCount),
            new XAttribute("ScaleMode", axis.DateTimeScaleOptions.ScaleMode),
            new XAttribute("MeasureUnit", axis.DateTimeScaleOptions.MeasureUnit),
            new XAttribute("AutoGrid", axis.NumericScaleOptions.AutoGrid),
            new XAttribute("GridSpacing", axis.NumericScaleOptions.GridSpacing),
            FontElement("Font", axis.Label.Font));

        static void ReadAxis(XElement element, AxisBase axis)
        {
            if (element == null || axis == null) return;
            axis.Label.TextPattern = NullIfEmpty((string)element.Attribute("TextPattern"));
            axis.Label.MaxLineCount = (int)element.Attribute("MaxLineCount");
            axis.Label.Font = ReadFont(element.Element("Font"), axis.Label.Font);
            axis.DateTimeScaleOptions.ScaleMode = (ScaleMode)Enum.Parse(typeof(ScaleMode), (string)element.Attribute("ScaleMode"));
            axis.DateTimeScaleOptions.MeasureUnit = (DateTimeMeasureUnit)Enum.Parse(typeof(DateTimeMeasureUnit), (string)element.Attribute("MeasureUnit"));
            axis.NumericScaleOptions.AutoGrid = (bool)element.Attribute("AutoGrid");
            axis.NumericScaleOptions.GridSpacing = (double)element.Attribute("GridSpacing");
        }

        /// <summary>Writes the layout (series, template, legend, titles, palettes, axes), not the data.</summary>
        public void Save(Stream stream)
        {
            var root = new XElement("Chart",
                new XAttribute("SeriesDataMember", SeriesDataMember ?? ""),
                new XAttribute("SeriesSorting", SeriesSorting),
                new XAttribute("PaletteName", PaletteName ?? ""),
                SeriesElement("Template", SeriesTemplate, null),
                new XElement("Series", Series.Where(s => !s.Generated).Select(s => SeriesElement("Item", s, s.Name))),
                new XElement("Legend",
                    new XAttribute("Horizontal", Legend.AlignmentHorizontal),
                    new XAttribute("Vertical", Legend.AlignmentVertical),
                    new XAttribute("Direction", Legend.Direction),
                    new XAttribute("Border", Legend.Border.Visibility),
                    FontElement("Font", Legend.Font)),
                new XElement("EmptyChartText", new XAttribute("Text", EmptyChartText.Text ?? ""), new XAttribute("Color", EmptyChartText.TextColor.ToArgb()), FontElement("Font", EmptyChartText.Font)),
                new XElement("Titles", Titles.Select(t => new XElement("Title", new XAttribute("Text", t.Text ?? ""), new XAttribute("Alignment", t.Alignment), new XAttribute("Color", t.TextColor.ToArgb()), FontElement("Font", t.Font)))),
                new XElement("Palettes", PaletteRepository.Items.Select(p => new XElement("Palette", new XAttribute("Name", p.Key),
                    Enumerable.Range(0, p.Value.Count).Select(i => new XElement("Entry", new XAttribute("Color", p.Value[i].Color.ToArgb()), new XAttribute("Color2", p.Value[i].Color2.ToArgb())))))),
                AxisElement("AxisX", ArgumentAxis),
                AxisElement("AxisY", ValueAxis));
            root.Save(stream);
        }

        public void Load(Stream stream)
        {
            var root = XElement.Load(stream);
            SeriesDataMember = NullIfEmpty((string)root.Attribute("SeriesDataMember"));
            SeriesSorting = (SortingMode)Enum.Parse(typeof(SortingMode), (string)root.Attribute("SeriesSorting"));
            PaletteName = NullIfEmpty((string)root.Attribute("PaletteName"));
            ReadSeries(root.Element("Template"), SeriesTemplate);
            Series.Clear();
            foreach (var element in root.Element("Series").Elements())
            {
                var series = new Series { Name = (string)element.Attribute("Name") };
                ReadSeries(element, series);
                Series.Add(series);
            }
            var legend = root.Element("Legend");
            Legend.AlignmentHorizontal = (LegendAlignmentHorizontal)Enum.Parse(typeof(LegendAlignmentHorizontal), (string)legend.Attribute("Horizontal"));
            Legend.AlignmentVertical = (LegendAlignmentVertical)Enum.Parse(typeof(LegendAlignmentVertical), (string)legend.Attribute("Vertical"));
            Legend.Direction = (LegendDirection)Enum.Parse(typeof(LegendDirection), (string)legend.Attribute("Direction"));
            Legend.Border.Visibility = (DefaultBoolean)Enum.Parse(typeof(DefaultBoolean), (string)legend.Attribute("Border"));
            Legend.Font = ReadFont(legend.Element("Font"), Legend.Font);
            var empty = root.Element("EmptyChartText");
            EmptyChartText.Text = (string)empty.Attribute("Text");
            EmptyChartText.TextColor = Color.FromArgb((int)empty.Attribute("Color"));
            EmptyChartText.Font = ReadFont(empty.Element("Font"), EmptyChartText.Font);
            Titles.Clear();
            foreach (var element in root.Element("Titles").Elements())
                Titles.Add(new ChartTitle
                {
                    Text = (string)element.Attribute("Text"),
                    Alignment = (StringAlignment)Enum.Parse(typeof(StringAlignment), (string)element.Attribute("Alignment")),
                    TextColor = Color.FromArgb((int)element.Attribute("Color")),
                    Font = ReadFont(element.Element("Font"), null),
                });
            foreach (var element in root.Element("Palettes").Elements())
                PaletteRepository.Add((string)element.Attribute("Name"), new Palette((string)element.Attribute("Name"), PaletteScaleMode.Repeat,
                    element.Elements().Select(e => new PaletteEntry(Color.FromArgb((int)e.Attribute("Color")), Color.FromArgb((int)e.Attribute("Color2")))).ToArray()));
            ReadAxis(root.Element("AxisX"), ArgumentAxis);
            ReadAxis(root.Element("AxisY"), ValueAxis);
        }
        #endregion
    }
}
