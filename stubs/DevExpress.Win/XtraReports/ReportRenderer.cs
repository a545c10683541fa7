// Part of the DevExpress.XtraReports stand-in (DevExpress is served by no registry): prints an XtraReport
// to PDF. Per page: the top margin band, the page header, the body, the page footer and the bottom
// margin band. The body: report headers, group headers, then for each row of the DataSource the detail
// band followed by the detail reports (by Level), each printed the same way over its own DataSource.
// Controls are laid out with the current rows' values; a band that does not fit starts a new page.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports
{
    internal sealed class ReportRenderer
    {
        /// <summary>PDF points per report unit (a hundredth of an inch).</summary>
        const float PointsPerUnit = 0.72F;
        readonly XtraReport report;
        readonly List<List<Action<PdfCanvas, int, int>>> pages = new List<List<Action<PdfCanvas, int, int>>>();
        readonly Dictionary<XtraReportBase, object> currentRows = new Dictionary<XtraReportBase, object>();
        float y, bodyTop, bodyBottom;

        public ReportRenderer(XtraReport report)
        {
            this.report = report;
        }

        SizeF PageSize => report.PageSize;

        public void Add(Action<PdfCanvas, int, int> draw) => pages[pages.Count - 1].Add(draw);

        public object CurrentRow(XtraReportBase owner) => owner != null && currentRows.TryGetValue(owner, out var row) ? row : null;

        /// <summary>The value of <paramref name="field"/> in <paramref name="row"/>: a calculated field of the
        /// report or a member of the row.</summary>
        public static object FieldValue(XtraReport report, object row, string field)
        {
            var calculated = report?.CalculatedFields.FirstOrDefault(f => f.Name == field);
            if (calculated != null) return calculated.GetValue(row);
            return row == null ? null : DataSourceHelper.GetValue(row, field);
        }

        /// <summary>The text of <paramref name="control"/>'s binding of <paramref name="property"/>, or null when it has none.</summary>
        public string BoundText(XRControl control, string property)
        {
            var binding = control.DataBindings[property];
            if (binding == null) return null;
            var row = binding.DataSource != null
                ? DataSourceHelper.GetList(binding.DataSource).Cast<object>().FirstOrDefault()
                : CurrentRow(control.DataOwner);
            var value = FieldValue(control.RootReport, row, binding.DataMember);
            if (value == null || value is DBNull) return "";
            return string.IsNullOrEmpty(binding.FormatString)
                ? Convert.ToString(value, CultureInfo.CurrentCulture)
                : string.Format(CultureInfo.CurrentCulture, binding.FormatString, value);
        }

        public void DrawBox(RectangleF bounds, Color backColor, BorderSide borders, Color borderColor, float borderWidth)
        {
            // Border widths are in pixels (1/96 inch).
            float width = borderWidth * 100F / 96F;
            Add((canvas, page, pages) =>
            {
                canvas.FillRectangle(backColor, bounds);
                if (borders != BorderSide.None) canvas.DrawBorders(borderColor, width, bounds, borders);
            });
        }

        public void DrawText(string text, Font font, Color color, RectangleF bounds, PaddingInfo padding, TextAlignment alignment)
        {
            if (string.IsNullOrEmpty(text)) return;
            Add((canvas, page, pages) => WriteText(canvas, text, font, color, bounds, padding, alignment));
        }

        /// <summary>Writes text inside the padding, placed as the alignment (a ContentAlignment value) says.</summary>
        public static void WriteText(PdfCanvas canvas, string text, Font font, Color color, RectangleF bounds, PaddingInfo padding, TextAlignment alignment)
        {
            float scale = padding.Dpi > 0 ? 100F / padding.Dpi : 1F;
            var inner = new RectangleF(bounds.X + padding.Left * scale, bounds.Y + padding.Top * scale,
                bounds.Width - (padding.Left + padding.Right) * scale, bounds.Height - (padding.Top + padding.Bottom) * scale);
            int value = (int)alignment;
            var vertical = value >= 256 ? StringAlignment.Far : value >= 16 ? StringAlignment.Center : StringAlignment.Near;
            int column = value >= 256 ? value / 256 : value >= 16 ? value / 16 : value;
            var horizontal = column == 4 ? StringAlignment.Far : column == 2 ? StringAlignment.Center : StringAlignment.Near;
            canvas.DrawText(text, font, color, inner, horizontal, vertical, true);
        }

        public void Export(Stream stream)
        {
            StartPage();
            PrintReport(report);
            FinishPage();
            using (var canvas = new PdfCanvas(PageSize, PointsPerUnit, report.ExportOptions.Pdf))
            {
                for (int i = 0; i < pages.Count; i++)
                {
                    canvas.NewPage();
                    foreach (var draw in pages[i]) draw(canvas, i, pages.Count);
                }
                canvas.Save(stream);
            }
        }

        T Band<T>(XtraReportBase owner) where T : Band => owner.Bands.OfType<T>().FirstOrDefault(b => b.Visible);

        void StartPage()
        {
            pages.Add(new List<Action<PdfCanvas, int, int>>());
            var margins = report.Margins;
            var top = Band<TopMarginBand>(report);
            if (top != null) LayoutBand(top, 0);
            bodyTop = y = margins.Top;
            var footer = Band<PageFooterBand>(report);
            bodyBottom = PageSize.Height - margins.Bottom - (footer?.HeightF ?? 0);
            var header = Band<PageHeaderBand>(report);
            if (header != null)
            {
                LayoutBand(header, y);
                y += header.HeightF;
                bodyTop = y;
            }
        }

        void FinishPage()
        {
            var footer = Band<PageFooterBand>(report);
            if (footer != null) LayoutBand(footer, bodyBottom);
            var bottom = Band<BottomMarginBand>(report);
            if (bottom != null) LayoutBand(bottom, PageSize.Height - report.Margins.Bottom);
        }

        /// <summary>Prints a body band at the current position. A band that does not fit is split: each
        /// control that would cross the page bottom moves, with the rest of the band, to a new page.</summary>
        void PrintBand(Band band)
        {
            if (band == null || !band.Visible) return;
            float top = y;
            float left = report.Margins.Left;
            LayoutCrossBandLines(band, top);
            foreach (var control in band.Controls.Where(c => c.Visible).OrderBy(c => c.LocationFloat.Y))
            {
                float controlTop = top + control.LocationFloat.Y;
                if (controlTop + control.HeightF > bodyBottom && controlTop > bodyTop)
                {
                    FinishPage();
                    StartPage();
                    top = y - control.LocationFloat.Y;
                }
                control.Layout(this, new PointF(left + control.LocationFloat.X, top + control.LocationFloat.Y));
            }
            y = top + band.HeightF;
            if (y > bodyBottom)
            {
                FinishPage();
                StartPage();
            }
        }

        /// <summary>Lays out a page or margin band at <paramref name="top"/>.</summary>
        void LayoutBand(Band band, float top)
        {
            float left = report.Margins.Left;
            foreach (var control in band.Controls)
                if (control.Visible) control.Layout(this, new PointF(left + control.LocationFloat.X, top + control.LocationFloat.Y));
            LayoutCrossBandLines(band, top);
        }

        void LayoutCrossBandLines(Band band, float top)
        {
            foreach (var line in report.CrossBandControls.OfType<XRCrossBandLine>())
                if (line.Visible) line.LayoutIn(this, band, top);
        }

        void PrintReport(XtraReportBase owner)
        {
            IList rows = owner.DataSource == null ? new object[] { null } : DataSourceHelper.GetList(owner.DataSource);
            // Headers show the first row's values.
            currentRows[owner] = rows.Count > 0 ? rows[0] : null;
            foreach (var header in owner.Bands.OfType<ReportHeaderBand>()) PrintBand(header);
            foreach (var header in owner.Bands.OfType<GroupHeaderBand>()) PrintBand(header);
            var details = owner.Bands.OfType<DetailReportBand>().Where(b => b.Visible).OrderBy(b => b.Level).ToList();
            foreach (var row in rows)
            {
                currentRows[owner] = row;
                PrintBand(Band<DetailBand>(owner));
                foreach (var detail in details) PrintReport(detail);
            }
            currentRows.Remove(owner);
        }
    }
}
