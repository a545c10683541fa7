/*
 * Sets a report chart's series view from a report chart type and prepares its diagram.
 * CreateSeriesView maps the type to a view with ChartControlExtension.GetViewType, assigns it to
 * the series template, and then configures the matching 2D or 3D diagram.
 */
using BranoMex.Reporting.Filter;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;

namespace BranoMex.Reporting.Designer {
	public static class XRChartControlExtension {
		#region Methods
		public static void CreateSeriesView(this XRChart xrChart, ReportChartType reportChartType) {
			// A view type with no case here leaves the series template unchanged.
			switch (ChartControlExtension.GetViewType(reportChartType)) {
				case ViewType.Line: {
						xrChart.SeriesTemplate.View = new LineSeriesView();

						// The diagram is read only after the view is set, because the cast relies
						// on it matching the new view.
						XYDiagram diagram = ((XYDiagram)xrChart.Diagram);
						diagram.DefaultPane.BorderVisible = false;
						diagram.AxisX.SetUpAxisX(reportChartType);
						diagram.AxisY.SetUpAxisY();
						break;
					}
				case ViewType.Bar: {
						xrChart.SeriesTemplate.View = new SideBySideBarSeriesView();

						XYDiagram diagram = ((XYDiagram)xrChart.Diagram);
						diagram.DefaultPane.BorderVisible = false;
						diagram.AxisX.SetUpAxisX(reportChartType);
						diagram.AxisY.SetUpAxisY();
						break;
					}
				case ViewType.ManhattanBar: {
						xrChart.SeriesTemplate.View = new ManhattanBarSeriesView();

						XYDiagram3D diagram = (XYDiagram3D)xrChart.Diagram;
						// Fixed angles and zoom, with runtime zooming and rotation off, give the
						// 3D chart the same look on every render.
						diagram.PerspectiveEnabled = true;
						diagram.PerspectiveAngle = 5;
						diagram.RotationAngleX = 10;
						diagram.RotationAngleY = -25;
						diagram.RotationAngleZ = 0;
						diagram.ZoomPercent = 180;
						diagram.RuntimeZooming = false;
						diagram.RuntimeRotation = false;

						diagram.AxisX.SetUpAxisX3D(reportChartType);
						diagram.AxisY.SetUpAxisY3D();
						break;
					}
				case ViewType.Pie: {
						// Pie views get no diagram or axis setup.
						xrChart.SeriesTemplate.View = new PieSeriesView();
						break;
					}
			}
		}
		#endregion
	}
}
