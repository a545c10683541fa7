/*
 * Shows one report as a title, a subtitle, a chart and a grid, and rebuilds all four whenever the
 * filter tile manager raises FilterParameterChanged. GetInstance keeps a single screen alive until
 * Dispose clears the static field. The constructor mutes the manager's events until the window
 * handle exists; OnHandleCreated then resumes them and raises one change to do the first fill.
 * ReportAdapter fills the controls and also handles PDF export, email and drill-down from
 * hyperlink cells. The other handlers only style the grid and chart.
 */
using Gui.Controls.DataTypes;
using FenlaVio.Context;
using FenlaVio.Extensions;
using System;
using FenlaVio.Localization;
using DevExpress.Mvvm;
using DevExpress.XtraCharts;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BranoMex.Reporting;
using FenlaVio.Grid;
using FenlaVio.Grid.Classes;
using FenlaVio.Helpers;
using BranoMex.Reporting.Filter;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Reports.ReportFilterControlClasses.View;

namespace FenlaVio.Screens.Reports
{
    public partial class ReportMainControl : Screen
    {
        #region Constants
        /// <summary>
        /// Pixel size of the legend marker bitmap built in OnCustomDrawSeries.
        /// </summary>
        private const int LEGEND_WIDTH = 18;
        private const int LEGEND_HEIGHT = 14;
        /// <summary>
        /// Lower bound on grid height, used by both the scroll helper and UpdateGridSize.
        /// </summary>
        private const int GRID_MIN_HEIGHT = 100;
        #endregion

        #region Private fields
        /// <summary>
        /// Shared screen returned by GetInstance; Dispose sets it back to null, so the next
        /// GetInstance builds a new screen.
        /// </summary>
        private static ReportMainControl instance;

        private readonly IGuiContext guiContext;
        private readonly IReportAdapter reportAdapter;
        private readonly IReportFilterTileManager filterReportManager;
        #endregion

        #region Public
        public override Control FirstControl => gridControl;
        #endregion

        public static ReportMainControl GetInstance(ScreenController controller)
        {
            // The controller is only used on the first call; later calls return the cached screen
            // whatever controller they pass.
            return instance ?? (instance = new ReportMainControl(controller));
        }

        #region Constructors
        private ReportMainControl(ScreenController controller)
            : base(controller.GuiContext, controller)
        {
            guiContext = controller.GuiContext;
            filterReportManager =
                ServiceContainer.Default.GetService<IReportFilterTileManager>(ServiceSearchMode
                    .PreferLocal);
            // Muted so no refresh reaches controls before InitializeComponent creates them;
            // OnHandleCreated turns events back on.
            filterReportManager.StopRaiseEvents();
            
            InitializeComponent();

            filterReportManager.FilterParameterChanged += FilterManager_ParameterChanged;
            
            reportAdapter = new ReportAdapter(guiContext);

            reportFilterUserControl.filterOptionsControl.PdfButtonClicked += OnPDFButtonClicked;
            reportFilterUserControl.filterOptionsControl.EmailButtonClicked += OnEmailButtonClicked;
            
            SetScrollHelper(new GridScrollHelper(_scrollableControl, gridControl, GRID_MIN_HEIGHT, 30));

            Messenger.Default.Send(new MainGridMessage(this, MainGridMessageType.Loaded));
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            filterReportManager.StartRaiseEvents();
            // This single raise performs the initial fill through FilterManager_ParameterChanged.
            filterReportManager.RaiseFilterParameterChanged();
        }
        private void FilterManager_ParameterChanged(object sender, System.EventArgs e)
        {
            reportAdapter.RefreshControls(filterReportManager,
                chartControl, gridControl, labelTitle, labelSubTitle);
            // Chart type choices are rebuilt after each refresh, because they follow the freshly
            // loaded report.
            reportFilterUserControl.filterOptionsControl.FillAvailableChartTypeList();
        }
        #endregion
        #region Event handlers
        private void OnCustomDrawSeries(object sender, CustomDrawSeriesEventArgs e)
        {
            var customBitmap = new Bitmap(LEGEND_WIDTH, LEGEND_HEIGHT);
            using (Graphics graph = Graphics.FromImage(customBitmap))
            {
                graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                Color color;
                try
                {
                    // Colour comes from a palette sized to the series count, indexed by this
                    // series' position. Any failure, such as an index of -1 when the series is not
                    // in the collection, falls back to white.
                    color = chartControl.GetPaletteEntries(chartControl.Series.Count)[
                        chartControl.Series.IndexOf(e.Series)].Color;
                }
                catch
                {
                    color = Color.White;
                }
                // The filled rectangle is one pixel smaller than the bitmap, so the last row and
                // column stay transparent.
                graph.FillRectangle(new SolidBrush(color),
                    new Rectangle(0, 0, LEGEND_WIDTH - 1, LEGEND_HEIGHT - 1));
            }

            // The chart takes ownership of the bitmap and disposes it, so it is not disposed here.
            e.DisposeLegendMarkerImage = true;
            e.LegendMarkerImage = customBitmap;
        }

        private void GridView_RowCountChanged(object sender, EventArgs e)
        {
            gridControl.UpdateGridSize(GRID_MIN_HEIGHT, 30);
        }

        private void GridView_CustomDrawEmptyForeground(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
        {
            gridView.DrawEmptyForegroundCaption(e, guiContext.Tools.GetString(ReportGridMainControl.NoDataFound));
        }

        private void OnPDFButtonClicked(object sender, System.EventArgs e)
        {
            reportAdapter.SavePDFFile(filterReportManager, chartControl, gridControl, labelTitle, labelSubTitle);
        }

        private void OnEmailButtonClicked(object sender, System.EventArgs e)
        {            
            reportAdapter.SendEmail(chartControl, gridControl, labelTitle, labelSubTitle,
                filterReportManager.GetReportTypeValue());
        }

        private void DataGridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Only hyperlink cells drill down. The focused row's first visible column supplies the
            // key, and the report period adjusts the start and end times before the details screen
            // opens.
            if (e.Column.ColumnEdit is RepositoryItemHyperLinkEdit)
            {
                string colName = gridView.VisibleColumns[0].FieldName;
                object colValue = gridView.GetFocusedRowCellValue(gridView.VisibleColumns[0]).GetValue();

                DateTime fromDt = filterReportManager.GetReportStartTime();
                DateTime toDt = filterReportManager.GetReportEndTime();

                ReportExtensions.SetStartEndDateTimes(filterReportManager.GetReportPeriodValue(),
                    fromDt, toDt, out fromDt, out toDt);

                reportAdapter.ReportData.ShowDetailsScreen(guiContext, colName, colValue, fromDt, toDt);
            }
        }

        private void GridView_ShowCustomizationForm(object sender, EventArgs e)
        {
            gridView.CustomizationForm.FormBorderEffect = FormBorderEffect.Default;
        }

        private void ReportMainControl_Resize(object sender, EventArgs e)
        {
            // The chart takes 60% of pMain's height, leaving the rest for the grid below it. For
            // example, 451 × 0.6 = 270.6, which rounds to 271.
            chartControl.Height = (int)Math.Round(pMain.Height * 0.6);
        }
        private void ChartControl_CustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            if (e.Item.Axis is AxisY)
            {
                double _value = Convert.ToDouble(e.Item.AxisValue);
                // Keeps only the fractional part, with the sign of the value. Labels more than 0.1
                // from a whole number are blanked: 2.05 keeps its label, while 2.5 and -1.5 lose
                // theirs.
                _value -= Math.Truncate(_value);
                if (Math.Abs(_value) > 0.1)
                {
                    e.Item.Text = String.Empty;
                }
            }
        }

        private void GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridViewInfo info = gridView?.GetViewInfo() as GridViewInfo;
            // Returns early when the row has no laid-out view info yet. The exact type check means
            // subclasses of the hyperlink editor are not coloured.
            GridDataRowInfo rowInfo = info?.RowsInfo.FindRow(e.RowHandle) as GridDataRowInfo;
            var editor = rowInfo?.Cells[e.Column]?.Editor;
            if (editor == null) return;
            if (editor.GetType() == typeof(RepositoryItemHyperLinkEdit))
            {
                e.Appearance.ForeColor = Color.FromArgb(59, 94, 174);
            }
        }

        private void GridView_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName.IsGridColumnDateColumn())
            {
                // Every date column shares one date editor from the grid singleton.
                e.RepositoryItem = GridControlClass.GetInstance().DateRepositoryItem;
            }
        }
        #endregion
    }
}
