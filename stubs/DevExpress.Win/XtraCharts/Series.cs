// Stand-in for DevExpress.XtraCharts series and series views (DevExpress is served by no registry): a
// series names the data members its points are read from (argument, values) and the view it is drawn
// with; the chart builds the points from its DataSource (ChartModel.ActualSeries).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public abstract class SeriesViewBase : ISupportInitialize
    {
        internal abstract ViewType Kind { get; }

        internal static SeriesViewBase Create(ViewType kind)
        {
            switch (kind)
            {
                case ViewType.Line: return new LineSeriesView();
                case ViewType.Pie: return new PieSeriesView();
                case ViewType.ManhattanBar: return new ManhattanBarSeriesView();
                default: return new SideBySideBarSeriesView();
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class LineSeriesView : SeriesViewBase
    {
        internal override ViewType Kind => ViewType.Line;
        public LineStyle LineStyle { get; } = new LineStyle();
        public DefaultBoolean MarkerVisibility { get; set; } = DefaultBoolean.Default;
    }

    public class SideBySideBarSeriesView : SeriesViewBase
    {
        internal override ViewType Kind => ViewType.Bar;
    }

    public class ManhattanBarSeriesView : SeriesViewBase
    {
        internal override ViewType Kind => ViewType.ManhattanBar;
    }

    public class PieSeriesView : SeriesViewBase
    {
        internal override ViewType Kind => ViewType.Pie;
    }

    public class ValueDataMemberCollection : Collection<string>
    {
        public void AddRange(string[] members)
        {
            foreach (var member in members) Add(member);
        }
    }

    public class SeriesBase
    {
        SeriesViewBase view = new SideBySideBarSeriesView();

        public string ArgumentDataMember { get; set; }
        public ValueDataMemberCollection ValueDataMembers { get; } = new ValueDataMemberCollection();

        /// <summary>The value data members as one string, separated by ';'.</summary>
        public string ValueDataMembersSerializable
        {
            get => string.Join(";", ValueDataMembers);
            set
            {
                ValueDataMembers.Clear();
                foreach (var member in (value ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) ValueDataMembers.Add(member.Trim());
            }
        }

        public SortingMode SeriesPointsSorting { get; set; }
        public SeriesViewBase View { get => view; set => view = value ?? new SideBySideBarSeriesView(); }
        public DefaultBoolean LabelsVisibility { get; set; } = DefaultBoolean.Default;
        public string LegendName { get; set; }
        public SeriesLabelBase Label { get; set; } = new PointSeriesLabel();
        /// <summary>The legend text: {S} the series name, {A} a point's argument (pie legends), {V} its value.</summary>
        public string LegendTextPattern { get; set; }
    }

    public class Series : SeriesBase
    {
        public Series() { }

        public Series(string name, ViewType viewType)
        {
            Name = name;
            View = SeriesViewBase.Create(viewType);
        }

        public string Name { get; set; }

        /// <summary>Made from the SeriesTemplate for one SeriesDataMember value; rebuilt at each drawing.</summary>
        internal bool Generated { get; set; }

        /// <summary>The points built from the chart's data (argument, value).</summary>
        internal List<KeyValuePair<object, double>> Points { get; } = new List<KeyValuePair<object, double>>();
    }

    public class SeriesCollection : Collection<Series> { }
}
