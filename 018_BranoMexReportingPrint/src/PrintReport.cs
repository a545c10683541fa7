using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Common.Utility;
using BranoMex.Contracts;
using BranoMex.Reporting.Common;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Printing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BranoMex.Client.Localization;
using BranoMex.Reporting.Common.Filter;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;

namespace BranoMex.Reporting.Print
{
    /// <summary>
    /// Class PrintReport
    /// </summary>
    public static class PrintReport
    {
        #region Constants
        /// <summary>
        /// Uses the "description|pattern" form of a SaveFileDialog filter, so the dialog lists only
        /// .pdf files.
        /// </summary>
        const string SAVE_FILE_DIALOG_FILTER = "PDF files (*.pdf)|*.pdf";
        const string REPORTS_FOLDER_NAME = "Reports";
        /// <summary>
        /// Pixel size of each legend marker bitmap that OnCustomDrawSeries draws for a series.
        /// </summary>
        const int LEGEND_WIDTH = 18;
        const int LEGEND_HEIGHT = 14;

        #endregion

        #region private vars

        /// <summary>
        /// Set by LoadData and read by CreateReportHeaderArea, because that static event handler
        /// gets only the sender and the event arguments.
        /// </summary>
        private static LabelControl _labelTitle;
        private static LabelControl _labelSubTitle;

        /// <summary>
        /// Replaced on every LoadData call and read by OnCustomDrawSeries to find the palette
        /// colour of the series being drawn.
        /// </summary>
        private static ChartControl cloneChart;

        /// <summary>
        /// GDI bitmap handles from GetHbitmap are not reclaimed by the garbage collector, so they
        /// must be released through this call.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        #endregion

        #region Methods
        /// <summary>
        /// Creates the report folder.
        /// </summary>
        /// <param name="tools">The application tools.</param>
        /// <returns></returns>
        public static string CreateReportFolder(IApplicationTools tools)
        {
            // The folder saved after the last export wins; if it is empty, the fallback is
            // Documents, then a localized subfolder, then "Reports".
            var reportDirectory = Properties.Settings.Default.ReportDirectory;
            if (string.IsNullOrEmpty(reportDirectory))
            {
                reportDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    tools.GetString(BranoMex.Client.Localization.Common.Ralnetro), REPORTS_FOLDER_NAME);
            }
            reportDirectory.EnsureDirectoryExisting();

            return reportDirectory;
        }

        /// <summary>
        /// Save PDF File.
        /// </summary>
        /// <param name="tools">The application tools.</param>
        /// <param name="filterReportManager">The filter ReportManager.</param>
        /// <param name="chartControl">The chart control.</param>
        /// <param name="gridControl">The grid control.</param>
        /// <param name="labelTitle">My label title.</param>
        /// <param name="labelSubTitle">My label sub title.</param>
        public static void SavePDFFile(IApplicationTools tools, IReportFilterTileManager filterReportManager,
            ChartControl chartControl, GridControl gridControl, LabelControl labelTitle, LabelControl labelSubTitle)
        {
            string pdfFileName;
            var folder = CreateReportFolder(tools);
            string reportTitle;
            // The report type fills in a full suggested path inside the folder, which only seeds
            // the save dialog below.
            filterReportManager.GetReportTypeValue().GeneratePDFReportFileNameAndTitle(folder, out pdfFileName, out reportTitle);

            // Create a new file save dialog and set its properties.
            SaveFileDialog saveDialog = new SaveFileDialog();
            // SaveFileDialog takes the folder and the file name as separate properties, so the
            // suggested path is split here.
            saveDialog.InitialDirectory = Path.GetDirectoryName(pdfFileName);
            saveDialog.FileName = Path.GetFileName(pdfFileName);
            saveDialog.Filter = SAVE_FILE_DIALOG_FILTER;

            // Display the dialog and exit the method if the user cancels it.
            if (saveDialog.ShowDialog() != DialogResult.OK)
                return;

            // If the user hasn't clicked Cancel, get the path of the saved file.
            pdfFileName = saveDialog.FileName;

            // Generate a PDF.
            GeneratePdf(pdfFileName, chartControl, gridControl, labelTitle, labelSubTitle, chartControl.Visible);

            // Saving the chosen folder makes the next CreateReportFolder call start there; Save
            // writes the user settings so this lasts across sessions.
            Properties.Settings.Default.ReportDirectory = Path.GetDirectoryName(pdfFileName);
            Properties.Settings.Default.Save();

            // The file is opened with its default application only when a .pdf association exists
            // and the export actually wrote the file.
            if (!string.IsNullOrEmpty(AssocQueryUtility.GetAssocString(".pdf")) && File.Exists(pdfFileName))
            {
                System.Diagnostics.Process.Start(pdfFileName);
            }
        }

        /// <summary>
        /// Generates the PDF.
        /// </summary>
        /// <param name="pdfFileName">Name of the PDF file.</param>
        /// <param name="chartControl">The chart control.</param>
        /// <param name="gridControl">The grid control.</param>
        /// <param name="labelTitle">The label title.</param>
        /// <param name="labelSubTitle">The label sub title.</param>
        public static void GeneratePdf(string pdfFileName, ChartControl chartControl, GridControl gridControl, LabelControl labelTitle, LabelControl labelSubTitle, bool chatVisible)
        {
            // Create and prepare a new composite link.
            CompositeLink composLink = LoadData(chartControl, gridControl, labelTitle, labelSubTitle, chatVisible);

            // Generate the composite link's document and export it to a PDF file.
            composLink.ExportToPdf(pdfFileName);
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="chartControl">The chart control.</param>
        /// <param name="gridControl">The grid control.</param>
        /// <param name="labelTitle">The label title.</param>
        /// <param name="labelSubTitle">The label sub title.</param>
        private static CompositeLink LoadData(ChartControl chartControl, GridControl gridControl, LabelControl labelTitle, LabelControl labelSubTitle, bool chatVisible)
        {
            // The header handler reads these fields later, when the composite link builds its
            // pages.
            _labelTitle = labelTitle;
            _labelSubTitle = labelSubTitle;

       
            // Only the clone gets the custom legend handler, so the chart on screen keeps its own
            // legend markers.
            cloneChart = new ChartControl();
            cloneChart.BeginInit();
            cloneChart.CustomDrawSeries += OnCustomDrawSeries;
            cloneChart.EndInit();

            // Copies the chart layout by saving it to a stream and loading it into the clone.
            MemoryStream memoryStream = new MemoryStream();
            memoryStream.Seek(0, SeekOrigin.Begin);
            chartControl.SaveToStream(memoryStream);
            // SaveToStream leaves the position at the end of the stream; without rewinding,
            // LoadFromStream would have nothing to read.
            memoryStream.Seek(0, SeekOrigin.Begin);
            cloneChart.LoadFromStream(memoryStream);
            // The clone is given the same data source as the original chart, so it shows the same
            // data.
            cloneChart.DataSource = chartControl.DataSource;

            // Make the chart zoom to fit the page.
            chartControl.OptionsPrint.SizeMode = PrintSizeMode.Zoom;

            // Create a new composite link.
            CompositeLink compositeLink = new CompositeLink(new PrintingSystem());
            // A4 in landscape orientation; the chart is sized from this page below.
            compositeLink.PaperKind = PaperKind.A4;
            compositeLink.Landscape = true;

            // Sets the gap between consecutive links in the document to 50.
            compositeLink.BreakSpace = 50;
            // Page height becomes the chart width and 70% of page width becomes its height,
            // swapping the sides for landscape; for example, a 700×1000 client size gives a
            // 1000×490 chart.
            cloneChart.Width = (int)compositeLink.PrintingSystem.Graph.ClientPageSize.Height;
            cloneChart.Height = (int)(compositeLink.PrintingSystem.Graph.ClientPageSize.Width * 0.7);


            // linkLine is an empty link, added after each section as a separator.
            PrintableComponentLink linkBottom = new PrintableComponentLink();
            PrintableComponentLink linkTop = new PrintableComponentLink();
            Link linkLine = new Link();

            // The header is drawn in each page's inner header area; the footer goes into the
            // marginal footer area.
            compositeLink.CreateInnerPageHeaderArea += CreateReportHeaderArea;
            compositeLink.CreateMarginalFooterArea += CreateReportFooterArea;

            // The bottom link prints the grid...
            linkBottom.Component = gridControl;
            // ... and the top link prints the chart.
            linkTop.Component = cloneChart;

            // The chart and its separator are added only when the chart is visible; the grid is
            // always printed.
            if (chatVisible)
            {
                compositeLink.Links.Add(linkTop);
                compositeLink.Links.Add(linkLine);
            }

            compositeLink.Links.Add(linkBottom);
            compositeLink.Links.Add(linkLine);

            return compositeLink;
        }

        /// <summary>
        /// Creates the report header area.
        /// </summary>
        static void CreateReportHeaderArea(object sender, CreateAreaEventArgs e)
        {
            // Running vertical offset: each brick is placed below the previous one with a 5-unit
            // gap.
            int hHeight = 0;
           
            // Works on a copy of the logo resource; passing it through an HBITMAP gives a new
            // Image for the brick, then the handle and the copy are released.
            Bitmap tempImage = new Bitmap(Properties.Resources.lordemex_Logo);
                        
            IntPtr hBitmap = tempImage.GetHbitmap();
            Image result = Image.FromHbitmap(hBitmap);
            DeleteObject(hBitmap);
            tempImage.Dispose();

            var brickLogo = new ImageBrick();
            brickLogo.Image = result;
            brickLogo.Rect = new RectangleF(0, 0, result.Width, result.Height);
            brickLogo.BorderWidth = 0;
            brickLogo.BackColor = Color.Transparent;
            brickLogo.BorderColor = Color.Transparent;
            e.Graph.DrawBrick(brickLogo);

            // For example, a 60-pixel-high logo puts the rule at offset 65.
            hHeight += result.Height + 5;

            //First Line
            int lineThickness = 3;
            // A 3-unit blue rule spanning the full client page width.
            var linetopBrick = new LineBrick
            {
                LineWidth = lineThickness,
                BorderColor = Color.Transparent,
                Rect = new RectangleF(0, hHeight, e.Graph.ClientPageSize.Width, lineThickness),
                ForeColor = Color.FromArgb(3, 133, 198)
            };
            e.Graph.DrawBrick(linetopBrick);
            hHeight += lineThickness + 5;

            // The title is measured in its own font so the brick is just tall enough for the text;
            // the brick spans the page width and is centred.
            SizeF size = e.Graph.MeasureString(_labelTitle.Text, _labelTitle.Font);
            var titleBrick = new TextBrick
            {
                Text = _labelTitle.Text,
                Font = _labelTitle.Font,
                Rect = new RectangleF(0, hHeight, e.Graph.ClientPageSize.Width, size.Height),
                HorzAlignment = DevExpress.Utils.HorzAlignment.Center,
                BorderColor = Color.Transparent
            };
            e.Graph.DrawBrick(titleBrick);
            // The float height is truncated, so a 20.7-unit title moves the offset by 25.
            hHeight += (int)size.Height + 5;

            SizeF subSize = e.Graph.MeasureString(_labelSubTitle.Text, _labelSubTitle.Font);

            var subTitleBrick = new TextBrick
            {
                Text = _labelSubTitle.Text,
                Font = _labelSubTitle.Font,
                Rect = new RectangleF(0, hHeight, e.Graph.ClientPageSize.Width, subSize.Height),
                HorzAlignment = DevExpress.Utils.HorzAlignment.Center,
                BorderColor = Color.Transparent
            };
            e.Graph.DrawBrick(subTitleBrick);
        }

        /// <summary>
        /// Creates the report footer area.
        /// </summary>
        static void CreateReportFooterArea(object sender, CreateAreaEventArgs e)
        {
            int hHeight = 0;

            //Second Line
            int lineThickness = 3;
            var linetopBrick = new LineBrick
            {
                LineWidth = lineThickness,
                BorderColor = Color.Transparent,
                Rect = new RectangleF(0, hHeight, e.Graph.ClientPageSize.Width, lineThickness),
                ForeColor = Color.FromArgb(3, 133, 198)
            };

            e.Graph.DrawBrick(linetopBrick);
            hHeight += lineThickness + 5;

            //Description Text
            SizeF size = e.Graph.MeasureString("Copyright Ralnetro Ltd © 2010-2016", new Font("Segoe UI", 10));
            var descriptionBrick = new TextBrick
            {
                Text = "Copyright Ralnetro Ltd © 2010-2016",
                Font = new Font("Segoe UI", 10),
                Rect = new RectangleF(0, hHeight, e.Graph.ClientPageSize.Width, size.Height),
                HorzAlignment = DevExpress.Utils.HorzAlignment.Center,
                BorderColor = Color.Transparent
            };

            // A transparent background keeps the footer text from covering what lies behind it.
            descriptionBrick.BackColor = Color.Transparent;
            e.Graph.DrawBrick(descriptionBrick);
        }


        /// <summary>
        /// Replaces each series' legend marker in the cloned chart with a solid square in that
        /// series' palette colour.
        /// </summary>
        static void OnCustomDrawSeries(object sender, CustomDrawSeriesEventArgs e)
        {
            // The chart owns this bitmap once DisposeLegendMarkerImage is set below, so it is not
            // disposed here.
            Bitmap bitmap = new Bitmap(LEGEND_WIDTH, LEGEND_HEIGHT);

            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                var brush = new SolidBrush(GetSeriesColor(e.Series, cloneChart));
                // Covers 0..16 by 0..12, one pixel short of the 18×14 bitmap on its right and
                // bottom edges.
                var rectangle = new Rectangle(0, 0, LEGEND_WIDTH - 1, LEGEND_HEIGHT - 1);

                g.FillRectangle(brush, rectangle);
            }
            e.DisposeLegendMarkerImage = true;
            e.LegendMarkerImage = bitmap;
        }

        /// <summary>
        /// Matches a series to the palette by its position; for example, with 3 series the second
        /// one (index 1) takes entry 1 of a 3-entry palette.
        /// </summary>
        private static Color GetSeriesColor(Series series, ChartControl chartControl)
        {
            int index = chartControl.Series.IndexOf(series);

            return chartControl.GetPaletteEntries((chartControl.Series.Count))[index].Color;
        }

        #endregion
    }
}
