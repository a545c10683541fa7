// Stand-in for DevExpress.XtraCharts diagrams and axes (DevExpress is served by no registry): the 2D and 3D
// XY diagrams with their argument (X) and value (Y) axes, label patterns, ranges and scale options, and
// the simple diagram of pie views. ChartModel draws the plot with these settings.
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// Holds the chart's diagram and axis settings as back-linked objects. Each XY diagram creates
    /// its argument and value axes and points them back at itself, and each axis creates its visual
    /// and whole ranges pointing back at it. A range's MaxValueInternal follows the links from
    /// range to axis to diagram to the owning ChartModel and asks that model for the greatest value
    /// on the axis. It gives 0 while any link is null, such as for a diagram no chart owns yet.
    /// </summary>
    public abstract class Diagram : ISupportInitialize
    {
        internal ChartModel Owner { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>The diagram of pie views: no axes.</summary>
    public class SimpleDiagram : Diagram { }

    public class XYDiagramDefaultPane
    {
        public bool BorderVisible { get; set; } = true;
        public DefaultBoolean EnableAxisXScrolling { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean EnableAxisXZooming { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean EnableAxisYScrolling { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean EnableAxisYZooming { get; set; } = DefaultBoolean.Default;
    }

    public abstract class XYDiagram2D : Diagram
    {
        public XYDiagramDefaultPane DefaultPane { get; } = new XYDiagramDefaultPane();
    }

    public class XYDiagram : XYDiagram2D
    {
        public XYDiagram()
        {
            AxisX = new AxisX { Diagram = this };
            AxisY = new AxisY { Diagram = this };
        }

        public AxisX AxisX { get; }
        public AxisY AxisY { get; }
    }

    public abstract class Diagram3D : Diagram
    {
        public bool PerspectiveEnabled { get; set; }
        public int PerspectiveAngle { get; set; }
        public int RotationAngleX { get; set; }
        public int RotationAngleY { get; set; }
        public int RotationAngleZ { get; set; }
        public double ZoomPercent { get; set; } = 100;
        public bool RuntimeZooming { get; set; }
        public bool RuntimeRotation { get; set; }
    }

    public class XYDiagram3D : Diagram3D
    {
        public XYDiagram3D()
        {
            AxisX = new AxisX3D { Diagram = this };
            AxisY = new AxisY3D { Diagram = this };
        }

        public AxisX3D AxisX { get; }
        public AxisY3D AxisY { get; }
    }

    public class AxisLabel
    {
        public Font Font { get; set; } = new Font("Tahoma", 8F);
        public DefaultBoolean EnableAntialiasing { get; set; } = DefaultBoolean.Default;
        /// <summary>{A:format} formats an argument, {V:format} a value.</summary>
        public string TextPattern { get; set; }
        public int MaxLineCount { get; set; }
        public int MaxWidth { get; set; }
        public int Angle { get; set; }
    }

    public abstract class RangeBase
    {
        internal AxisBase Axis { get; set; }

        public bool Auto { get; set; } = true;
        public bool AutoSideMargins { get; set; } = true;

        /// <summary>The greatest value the axis shows: from the chart's data for a value axis, the
        /// number of arguments less one for an argument axis.</summary>
        public double MaxValueInternal => Axis?.Diagram?.Owner?.MaxAxisValue(Axis.IsArgumentAxis) ?? 0;
    }

    public class VisualRange : RangeBase { }

    public class WholeRange : RangeBase { }

    public class DateTimeScaleOptions
    {
        public ScaleMode ScaleMode { get; set; }
        public DateTimeMeasureUnit MeasureUnit { get; set; } = DateTimeMeasureUnit.Day;
        public DateTimeGridAlignment GridAlignment { get; set; } = DateTimeGridAlignment.Day;
    }

    public class NumericScaleOptions
    {
        public bool AutoGrid { get; set; } = true;
        public double GridSpacing { get; set; } = 1;
    }

    public class Tickmarks
    {
        public bool Visible { get; set; } = true;
        public bool MinorVisible { get; set; } = true;
    }

    public abstract class AxisBase
    {
        protected AxisBase()
        {
            VisualRange = new VisualRange { Axis = this };
            WholeRange = new WholeRange { Axis = this };
        }

        internal Diagram Diagram { get; set; }
        internal abstract bool IsArgumentAxis { get; }

        public AxisLabel Label { get; } = new AxisLabel();
        public VisualRange VisualRange { get; }
        public WholeRange WholeRange { get; }
        public DateTimeScaleOptions DateTimeScaleOptions { get; } = new DateTimeScaleOptions();
        public NumericScaleOptions NumericScaleOptions { get; } = new NumericScaleOptions();
    }

    public abstract class Axis : AxisBase { }

    public abstract class Axis2D : Axis
    {
        public Tickmarks Tickmarks { get; } = new Tickmarks();
        /// <summary>The panes the axis shows in, as the designer writes them ("-1": the default pane).</summary>
        public string VisibleInPanesSerializable { get; set; } = "-1";
    }

    public class AxisX : Axis2D
    {
        internal override bool IsArgumentAxis => true;
    }

    public class AxisY : Axis2D
    {
        internal override bool IsArgumentAxis => false;
    }

    public abstract class Axis3D : Axis
    {
        public bool Interlaced { get; set; } = true;
    }

    public class AxisX3D : Axis3D
    {
        internal override bool IsArgumentAxis => true;
    }

    public class AxisY3D : Axis3D
    {
        internal override bool IsArgumentAxis => false;
    }
}
