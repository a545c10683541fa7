/*
 * Exports the report view to a PDF and offers to open it. SavePDFFile proposes a file name in the
 * report folder, lets the user pick the path, calls GeneratePdf, and then stores the chosen folder
 * in settings. GeneratePdf copies the on-screen chart into a separate chart control, combines it
 * with the grid in a landscape A4 composite link, and exports the result. The header and
 * legend-marker handlers read the labels and chart copy that GeneratePdf stores in static fields,
 * so these must be set before ExportToPdf runs.
 */
using BranoMex.Common;
using BranoMex.Reporting.Filter;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Printing;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraGrid;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BranoMex.Reporting.Properties;
using BranoMex.Common.Utility;
using BranoMex.Common.Extensions;

namespace BranoMex.Reporting
{
    /// <summary>
    /// https://github.com/DevExpress-Examples/how-to-create-a-composite-print-link-t137106/tree/14.1.9+
    /// </summary>
    public static class PrintReport
    {
        private const string SAVE_FILE_DIALOG_FILTER = "PDF files (*.pdf)|*.pdf";
        private const string REPORTS_FOLDER_NAME = "Reports";

        /* Legend Settings */
        private const int LEGEND_WIDTH = 18;

        /// <summary>
        /// Legend markers are drawn as bitmaps of LEGEND_WIDTH by LEGEND_HEIGHT pixels in
        /// OnCustomDrawSeries.
        /// </summary>
        private const int LEGEND_HEIGHT = 14;

        /// <summary>
        /// The header and series-draw handlers read these fields because their event arguments do
        /// not carry the labels or the chart copy. Each GeneratePdf call replaces all three.
        /// </summary>
        private static LabelControl _labelTitle;

        private static LabelControl _labelSubTitle;

        private static ChartControl cloneChart;

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        public static string CreateReportFolder(string productName)
        {
            // Uses the folder remembered from the last save. When none is stored, it falls back to
            // productName\Reports under the user's Personal folder, and returns whatever
            // DirectoryCreateIfNotExists returns for that path.
            string reportDirectory = Settings.Default.ReportDirectory;
            if (string.IsNullOrEmpty(reportDirectory))
            {
                reportDirectory = Paths.Combine
                    (
                        Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                        productName, REPORTS_FOLDER_NAME
                    );
            }

            return Paths.DirectoryCreateIfNotExists(reportDirectory); ;
        }

        public static void SavePDFFile(
            string productName,
            IReportFilterTileManager filterReportManager,
            ChartControl chartControl,
            GridControl gridControl,
            LabelControl labelTitle,
            LabelControl labelSubTitle
            )
        {
            string pdfFileName, reportTitle;
            // The default file name comes from the selected report type and the report folder, and
            // it seeds the dialog's starting folder and file name.
            ReportExtensions.GeneratePDFReportFileNameAndTitle
                (
                    filterReportManager.GetReportTypeValue(),
                    CreateReportFolder(productName),
                    out pdfFileName, out reportTitle
                );

            SaveFileDialog sfd = new SaveFileDialog()
            {
                InitialDirectory = Path.GetDirectoryName(pdfFileName),
                FileName = Path.GetFileName(pdfFileName),
                Filter = SAVE_FILE_DIALOG_FILTER
            };

            DialogResult dialogResult = sfd.ShowDialog();
            // Cancelling returns before anything is written and leaves the stored report folder
            // unchanged.
            if (dialogResult != DialogResult.OK)
            {
                return;
            }

            pdfFileName = sfd.FileName;

            // The chart goes into the PDF only when it is visible on screen.
            GeneratePdf(pdfFileName, chartControl, gridControl, labelTitle, labelSubTitle, chartControl.Visible);

            // Storing the chosen folder makes CreateReportFolder propose it next time.
            Settings.Default.ReportDirectory = Path.GetDirectoryName(pdfFileName);
            Settings.Default.Save();

            // The file is opened only when an association string for .pdf is found and the
            // exported file exists. Any exception from launching it is swallowed.
            if (!string.IsNullOrEmpty(AssocQueryUtility.GetAssocString(".pdf")) && File.Exists(pdfFileName))
            {
                try
                {
                    System.Diagnostics.Process.Start(pdfFileName);
                }
                catch { }
            }
        }

        public static void GeneratePdf(string pdfFileName, ChartControl chartControl, GridControl gridControl, LabelControl labelTitle, LabelControl labelSubTitle, bool chartVisible)
        {
            _labelTitle = labelTitle;
            _labelSubTitle = labelSubTitle;
            // The copy lives in a new chart, so the legend handler can be attached without
            // changing the on-screen chart.
            cloneChart = new ChartControl();
            cloneChart.BeginInit();
            cloneChart.CustomDrawSeries += OnCustomDrawSeries;
            cloneChart.EndInit();

            using (var memoryStream = new MemoryStream())
            {
                // Clone the Chart, to keep the sources of the chart visuals
                memoryStream.Seek(0, SeekOrigin.Begin);
                // Saving the layout to a stream and loading it into the clone copies the chart's
                // appearance. The clone's data source is then pointed at the original's data
                // source.
                chartControl.SaveToStream(memoryStream);
                memoryStream.Seek(0, SeekOrigin.Begin);
                cloneChart.LoadFromStream(memoryStream);
                cloneChart.DataSource = chartControl.DataSource;
            }

            //Setting the size of the control to match the paper size.
            chartControl.OptionsPrint.SizeMode = PrintSizeMode.Zoom;

            PrintingSystem printingSystem = new PrintingSystem();

            printingSystem.ContinuousPageNumbering = true;

            CompositeLink compositeLink = new CompositeLink(printingSystem)
            {
                PaperKind = PaperKind.A4,
                Landscape = true,
                BreakSpace = 50
            };

            // The clone is sized from the printable page area: its width comes from the page's
            // client height, and its height is 70 percent of the client width.
            cloneChart.Width = (int)compositeLink.PrintingSystem.Graph
                   .ClientPageSize.Height;
            cloneChart.Height = (int)(compositeLink.PrintingSystem.Graph
                   .ClientPageSize.Width * 0.7);

            // Define the header area.
            compositeLink.CreateInnerPageHeaderArea +=
                    new CreateAreaEventHandler(CreateReportHeaderArea);

            // Define the footer for all pages.
            compositeLink.CreateMarginalFooterArea +=
                  new CreateAreaEventHandler(CreateReportFooterArea);

            PrintableComponentLink componentLink1 = new PrintableComponentLink { Component = gridControl };
            PrintableComponentLink componentLink2 = new PrintableComponentLink { Component = cloneChart };
            Link pageBreakLink = new Link();

            // Link order sets page order. With a visible chart the sequence is chart, empty link,
            // grid, empty link; without it, only the grid and its trailing empty link are added.
            if (chartVisible)
            {
                compositeLink.Links.Add(componentLink2);
                compositeLink.Links.Add(pageBreakLink);
            }
            compositeLink.Links.Add(componentLink1);
            compositeLink.Links.Add(pageBreakLink);

            // The export builds the pages, which raises the header and footer area events that
            // draw from the stored labels.
            compositeLink.ExportToPdf(pdfFileName, new PdfExportOptions());
        }

        /// <summary>
        /// Draws the header from top to bottom, moving top down by each element's height plus 5:
        /// the logo, a 3-unit rule, the centered title, then the centered subtitle. Example: a
        /// 40-high logo puts the rule at 45 and the title at 53, and a title 20 high puts the
        /// subtitle at 78.
        /// </summary>
        private static void CreateReportHeaderArea(object sender, CreateAreaEventArgs e)
        {
            int top = 0;

            // The logo goes through a GDI HBITMAP copy before it is placed in the brick.
            // The handle and the temporary bitmap are freed after the copy; Mono's gdi32 stand-in
            // (libgdiplus) has no DeleteObject.
            Bitmap watermarkImage;
            using (var image = new Bitmap(Resources.lordemex_logo_report))
            {
                IntPtr hBitmap = image.GetHbitmap();
                watermarkImage = Image.FromHbitmap(hBitmap);
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    DeleteObject(hBitmap);
            }

            // The logo is drawn at its own pixel size at the left edge, with no border or
            // background colour.
            ImageBrick imageBrick = new ImageBrick()
            {
                Image = watermarkImage,
                Rect = new RectangleF(0, 0, watermarkImage.Width, watermarkImage.Height),
                BorderWidth = 0.0f,
                BackColor = Color.Transparent,
                BorderColor = Color.Transparent
            };

            e.Graph.DrawBrick(imageBrick);

            top += watermarkImage.Height + 5;

            int lineWidth = 3;

            LineBrick lineBrick = new LineBrick
            {
                BorderColor = Color.Transparent,
                LineWidth = lineWidth,
                Rect = new RectangleF(0, top, e.Graph.ClientPageSize.Width, lineWidth),
                ForeColor = Color.FromArgb(3, 133, 198)
            };

            e.Graph.DrawBrick(lineBrick);

            top += lineWidth + 5;

            // Each text brick spans the full page width and is as tall as its measured text, so
            // centering works across the whole page.
            SizeF stringSize = e.Graph.MeasureString(_labelTitle.Text, _labelTitle.Font);
            TextBrick textTitleBrick = new TextBrick
            {
                Text = _labelTitle.Text,
                Font = _labelTitle.Font,
                Rect = new RectangleF(0, top, e.Graph.ClientPageSize.Width, stringSize.Height),
                HorzAlignment = DevExpress.Utils.HorzAlignment.Center,
                BorderColor = Color.Transparent
            };
            e.Graph.DrawBrick(textTitleBrick);

            top += (int)stringSize.Height + 5;

            SizeF stringSizeSubTitle = e.Graph.MeasureString(_labelSubTitle.Text, _labelSubTitle.Font);
            TextBrick textSubTitleBrick = new TextBrick
            {
                Text = _labelSubTitle.Text,
                Font = _labelSubTitle.Font,
                Rect = new RectangleF(0, top, e.Graph.ClientPageSize.Width, stringSizeSubTitle.Height),
                HorzAlignment = DevExpress.Utils.HorzAlignment.Center,
                BorderColor = Color.Transparent
            };
            e.Graph.DrawBrick(textSubTitleBrick);
        }

        private static void CreateReportFooterArea(object sender, CreateAreaEventArgs e)
        {
            // The footer draws a 3-unit rule at the top. At 8 below, it places the current date
            // and time right-aligned and the page number centered on the same row.
            int top = 0;

            LineBrick lineBrick = new LineBrick
            {
                BorderColor = Color.Transparent,
                LineWidth = 3,
                Rect = new RectangleF(0, top, e.Graph.ClientPageSize.Width, 3),
                ForeColor = Color.FromArgb(3, 133, 198)
            };

            e.Graph.DrawBrick(lineBrick);
            top += 8;

            // The timestamp is taken when the footer is built. It is formatted with the general
            // "g" pattern, using the format info returned for the installed UI culture.
            string dateTimeString = DateTime.Now.ToString("g", DateTimeExtensions.GetInstalledUICultureFormatInfo("g").Format);
            SizeF stringSize = e.Graph.MeasureString(dateTimeString, BaseSettings.BaseFont);
            TextBrick textBrick = new TextBrick
            {
                Text = dateTimeString,
                Font = BaseSettings.BaseFont,
                Rect = new RectangleF(0, top, e.Graph.ClientPageSize.Width, stringSize.Height),
                HorzAlignment = DevExpress.Utils.HorzAlignment.Far,
                BorderColor = Color.Transparent,
                BackColor = Color.Transparent
            };
            e.Graph.DrawBrick(textBrick);

            // A single digit is measured only to get a line height for the page-number brick.
            // AutoWidth then fits the brick to the actual number.
            SizeF pageInfoSize = e.Graph.MeasureString("5", BaseSettings.BaseFont);
            PageInfoBrick pageBrick = e.Graph.DrawPageInfo(PageInfo.Number, String.Empty, Color.Black,
             new RectangleF(0, top, e.Graph.ClientPageSize.Width, pageInfoSize.Height), BorderSide.None);
            pageBrick.BorderColor = Color.Transparent;
            pageBrick.BackColor = Color.Transparent;
            pageBrick.Font = BaseSettings.BaseFont;
            pageBrick.HorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            pageBrick.AutoWidth = true;
        }

        /// <summary>
        /// Replaces each series' legend marker with a plain filled rectangle in the series colour.
        /// The colour is the palette entry at the series' index in a palette list sized to the
        /// series count, so the third series gets the third entry.
        /// </summary>
        private static void OnCustomDrawSeries(object sender, CustomDrawSeriesEventArgs e)
        {
            // Create a small bitmap for legend markers.
            Bitmap image = new Bitmap(LEGEND_WIDTH, LEGEND_HEIGHT);

            using (Graphics gr = Graphics.FromImage(image))
            {
                gr.SmoothingMode = SmoothingMode.HighQuality;

                // Create a brush corresponding to the series color.
                SolidBrush brush = new SolidBrush(cloneChart.GetPaletteEntries(cloneChart.Series.Count)[cloneChart.Series.IndexOf(e.Series)].Color);

                // The rectangle is one pixel smaller than the bitmap in each direction, so it
                // fills 17 by 13 of the 18 by 14 pixels.
                Rectangle rect = new Rectangle(0, 0, LEGEND_WIDTH - 1, LEGEND_HEIGHT - 1);
                gr.FillRectangle(brush, rect);
            }

            // Specify a new marker for the series in the legend.
            e.DisposeLegendMarkerImage = true;
            // With DisposeLegendMarkerImage set, the chart takes ownership of the bitmap and
            // disposes it, so it is not disposed here.
            e.LegendMarkerImage = image;
        }
    }
}
