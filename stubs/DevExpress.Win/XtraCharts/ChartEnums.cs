// Stand-in for the DevExpress.XtraCharts enumerations (DevExpress is served by no registry): view kinds,
// sorting, legend placement, date-time scale and palette scale modes that the chart code sets.
namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, Line, Pie, ManhattanBar }

    public enum SortingMode { None, Ascending, Descending }

    public enum LegendAlignmentHorizontal { Left, Center, Right, RightOutside }

    public enum LegendAlignmentVertical { Top, Center, Bottom, BottomOutside }

    public enum LegendDirection { TopToBottom, LeftToRight }

    public enum ScaleMode { Automatic, Manual }

    public enum DateTimeMeasureUnit { Day, Week, Month, Quarter, Year }

    public enum DateTimeGridAlignment { Day, Week, Month, Quarter, Year }

    public enum PaletteScaleMode { Repeat }
}
