/*
 * Shared base for the report chart builders. It creates the white, fill-docked chart with a bold
 * title and a 3D chart area, and defines the wrapper and alpha the derived builders use when
 * filling series.
 */
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace BranoMex.Contracts.Reporting
{
    public abstract class ReportChartBuilder
    {
        /// <summary>
        /// Pairs a chart series with a running total of the values added to it. The infection
        /// activity builder sums counts here to skip empty series and to label the legend.
        /// </summary>
        protected sealed class SeriesWrapper
        {
            public Series Series { get; set; }
            public int Count { get; set; }
        }

        /// <summary>
        /// Alpha of the series colours out of 255, so columns are slightly translucent.
        /// </summary>
        protected const int Alpha = 220;

        protected static Chart CreateChart(string chartName)
        {
            Chart chart = new Chart()
                          {
                              Dock = System.Windows.Forms.DockStyle.Fill,
                              BackColor = Color.White,
                              BackGradientStyle = GradientStyle.None,
                              AntiAliasing = AntiAliasingStyles.All,
                              TextAntiAliasingQuality = TextAntiAliasingQuality.High,
                              BorderSkin = { SkinStyle = BorderSkinStyle.None},
                              BorderlineColor = Color.Transparent,
                              BorderlineDashStyle = ChartDashStyle.NotSet,
                              Titles =
                              {
                                  new Title(chartName, Docking.Top) { Font = new Font("Segoe UI", 10.0f, FontStyle.Bold)},
                              },
                          };
            return chart;
        }

        /// <summary>
        /// The inclination argument sets the 3D tilt: 15 for the activity chart and 45 for the pie
        /// charts. Rotation is fixed at 30 and perspective at 0.
        /// </summary>
        protected static ChartArea CreateChartArea(string chartName, int inclination)
        {
            return new ChartArea(chartName)
                   {
                       Area3DStyle =
                       {
                           Enable3D = true,
                           IsClustered = false,
                           IsRightAngleAxes = false,
                           Inclination = inclination,
                           Rotation = 30,
                           PointGapDepth = 0,
                           PointDepth = 200,
                           Perspective = 0,
                           WallWidth = 0,
                       },
                       BackColor = Color.Transparent,
                       BorderColor = Color.Transparent,
                   };
        }
    }
}
