using DevExpress.XtraCharts;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FenlaVio.Screens.Reports.ReportFilterControlClasses.View;

namespace FenlaVio.Screens.Reports
{
    partial class ReportMainControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                filterReportManager.FilterParameterChanged -= FilterManager_ParameterChanged;
                instance = null;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.pMain = new DevExpress.XtraEditors.PanelControl();
            this._scrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.chartControl = new DevExpress.XtraCharts.ChartControl();
            this.labelSubTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelTitle = new DevExpress.XtraEditors.LabelControl();
            this.pMenu = new DevExpress.XtraEditors.PanelControl();
            this.reportFilterUserControl = new FenlaVio.Screens.Reports.ReportFilterControlClasses.View.ReportFilterUserControl();
            this.pGridWithMenu = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pMain)).BeginInit();
            this.pMain.SuspendLayout();
            this._scrollableControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenu)).BeginInit();
            this.pMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pGridWithMenu)).BeginInit();
            this.pGridWithMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pMain
            // 
            this.pMain.Appearance.BackColor = System.Drawing.Color.White;
            this.pMain.Appearance.Options.UseBackColor = true;
            this.pMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pMain.Controls.Add(this._scrollableControl);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 133);
            this.pMain.Name = "pMain";
            this.pMain.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.pMain.Size = new System.Drawing.Size(1063, 451);
            this.pMain.TabIndex = 5;
            // 
            // _scrollableControl
            // 
            this._scrollableControl.AlwaysScrollActiveControlIntoView = false;
            this._scrollableControl.Controls.Add(this.gridControl);
            this._scrollableControl.Controls.Add(this.chartControl);
            this._scrollableControl.Controls.Add(this.labelSubTitle);
            this._scrollableControl.Controls.Add(this.labelTitle);
            this._scrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._scrollableControl.Location = new System.Drawing.Point(8, 0);
            this._scrollableControl.Name = "_scrollableControl";
            this._scrollableControl.Size = new System.Drawing.Size(1047, 451);
            this._scrollableControl.TabIndex = 2;
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControl.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.gridControl.Location = new System.Drawing.Point(0, 443);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(1030, 199);
            this.gridControl.TabIndex = 2;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.FixedLine.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.gridView.Appearance.Row.Options.UseBackColor = true;
            this.gridView.FixedLineWidth = 1;
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsFilter.AllowFilterEditor = false;
            this.gridView.OptionsHint.ShowCellHints = false;
            this.gridView.OptionsHint.ShowColumnHeaderHints = false;
            this.gridView.OptionsHint.ShowFooterHints = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.DataGridView_RowCellClick);
            this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridView_RowCellStyle);
            this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.GridView_CustomRowCellEdit);
            this.gridView.ShowCustomizationForm += new System.EventHandler(this.GridView_ShowCustomizationForm);
            this.gridView.CustomDrawEmptyForeground += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(this.GridView_CustomDrawEmptyForeground);
            this.gridView.RowCountChanged += new System.EventHandler(this.GridView_RowCountChanged);
            // 
            // chartControl
            // 
            this.chartControl.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl.DataBindings = null;
            this.chartControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.chartControl.EmptyChartText.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.chartControl.EmptyChartText.Text = "No data";
            this.chartControl.EmptyChartText.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.chartControl.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.chartControl.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            this.chartControl.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chartControl.Legend.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            this.chartControl.Legend.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.chartControl.Legend.Margins.Bottom = 0;
            this.chartControl.Legend.Margins.Left = 0;
            this.chartControl.Legend.Margins.Right = 0;
            this.chartControl.Legend.Margins.Top = 0;
            this.chartControl.Legend.Name = "Default Legend";
            this.chartControl.Location = new System.Drawing.Point(0, 43);
            this.chartControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chartControl.Name = "chartControl";
            this.chartControl.Padding.Bottom = 0;
            this.chartControl.Padding.Left = 0;
            this.chartControl.Padding.Right = 0;
            this.chartControl.Padding.Top = 0;
            this.chartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl.Size = new System.Drawing.Size(1030, 400);
            this.chartControl.TabIndex = 0;
            this.chartControl.CustomDrawSeries += new DevExpress.XtraCharts.CustomDrawSeriesEventHandler(this.OnCustomDrawSeries);
            this.chartControl.CustomDrawAxisLabel += new DevExpress.XtraCharts.CustomDrawAxisLabelEventHandler(this.ChartControl_CustomDrawAxisLabel);
            // 
            // labelSubTitle
            // 
            this.labelSubTitle.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelSubTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.labelSubTitle.Appearance.Options.UseFont = true;
            this.labelSubTitle.Appearance.Options.UseForeColor = true;
            this.labelSubTitle.Appearance.Options.UseTextOptions = true;
            this.labelSubTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelSubTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelSubTitle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelSubTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSubTitle.Location = new System.Drawing.Point(0, 30);
            this.labelSubTitle.Name = "labelSubTitle";
            this.labelSubTitle.Padding = new System.Windows.Forms.Padding(0, 5, 0, 10);
            this.labelSubTitle.Size = new System.Drawing.Size(1030, 13);
            this.labelSubTitle.TabIndex = 3;
            this.labelSubTitle.Text = "subtitle subtitle subtitle subtitle subtitle subtitle subtitle subtitle";
            // 
            // labelTitle
            // 
            this.labelTitle.Appearance.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.labelTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.labelTitle.Appearance.Options.UseFont = true;
            this.labelTitle.Appearance.Options.UseForeColor = true;
            this.labelTitle.Appearance.Options.UseTextOptions = true;
            this.labelTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelTitle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(1030, 30);
            this.labelTitle.TabIndex = 4;
            this.labelTitle.Text = "Main Report Title";
            // 
            // pMenu
            // 
            this.pMenu.Appearance.BackColor = System.Drawing.Color.White;
            this.pMenu.Appearance.Options.UseBackColor = true;
            this.pMenu.AutoSize = true;
            this.pMenu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pMenu.Controls.Add(this.reportFilterUserControl);
            this.pMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pMenu.Location = new System.Drawing.Point(0, 0);
            this.pMenu.Name = "pMenu";
            this.pMenu.Size = new System.Drawing.Size(1063, 133);
            this.pMenu.TabIndex = 120;
            // 
            // reportFilterUserControl
            // 
            this.reportFilterUserControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.reportFilterUserControl.Location = new System.Drawing.Point(0, 0);
            this.reportFilterUserControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.reportFilterUserControl.Name = "reportFilterUserControl";
            this.reportFilterUserControl.Size = new System.Drawing.Size(1063, 133);
            this.reportFilterUserControl.TabIndex = 0;
            // 
            // pGridWithMenu
            // 
            this.pGridWithMenu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pGridWithMenu.Controls.Add(this.pMain);
            this.pGridWithMenu.Controls.Add(this.pMenu);
            this.pGridWithMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pGridWithMenu.Location = new System.Drawing.Point(0, 0);
            this.pGridWithMenu.Name = "pGridWithMenu";
            this.pGridWithMenu.Size = new System.Drawing.Size(1063, 584);
            this.pGridWithMenu.TabIndex = 121;
            // 
            // ReportMainControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pGridWithMenu);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ReportMainControl";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.Size = new System.Drawing.Size(1063, 591);
            this.Resize += new System.EventHandler(this.ReportMainControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pMain)).EndInit();
            this.pMain.ResumeLayout(false);
            this._scrollableControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenu)).EndInit();
            this.pMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pGridWithMenu)).EndInit();
            this.pGridWithMenu.ResumeLayout(false);
            this.pGridWithMenu.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pMain;
        private DevExpress.XtraEditors.PanelControl pMenu;
        private DevExpress.XtraEditors.PanelControl pGridWithMenu;
        private FenlaVio.Screens.Reports.ReportFilterControlClasses.View.ReportFilterUserControl reportFilterUserControl;
        private DevExpress.XtraCharts.ChartControl chartControl;
        private DevExpress.XtraEditors.XtraScrollableControl _scrollableControl;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.LabelControl labelSubTitle;
        private DevExpress.XtraEditors.LabelControl labelTitle;
    }
}
