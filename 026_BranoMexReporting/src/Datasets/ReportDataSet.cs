using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Db.System;
using BranoMex.Reporting.Extensions;
using BranoMex.Reporting.Factories;
using BranoMex.Reporting.Filter;

namespace BranoMex.Reporting.Datasets
{
    /// <summary>
    /// Base of the report data sets: loads TEntity records as TBasic rows joined to their
    /// computers,
    /// groups them for the grid by GroupBy through ReportOutputEntity, and counts them per date and
    /// group for the chart as TChart rows.
    /// </summary>
    public abstract class ReportDataSet<TEntity, TBasic, TChart> : IReportDataSet
        where TEntity : ReportEntity
        where TBasic : ReportBasicEntity
        where TChart : ChartBasicEntity
    {
        private const int DEFAULT_COLUMN_WIDTH = 120;
        private ReportGroupBy _groupBy;

        protected ReportDataSet(DateTime startTime, DateTime endTime)
        {
            StartTime = startTime;
            EndTime = endTime;
            DataListBasicEntity = new List<ReportBasicEntity>();
        }

        public ReportType DataSetType { get; set; }

        /// <summary>
        /// The output row type of the current grouping; SetGroupBy sets it.
        /// </summary>
        public GroupByColumn<TBasic> ReportOutputEntity { get; set; }

        public Type BasicEntityType => typeof(TBasic);

        public List<ReportBasicEntity> DataListBasicEntity { get; private set; }

        public string SeriesDataMember => typeof(TChart).GetAttributeValueAttributeProperty(nameof(ReportDataSetAttribute.IsSeriesDataMember), nameof(ReportDataSetAttribute.FieldName));

        public string ArgumentDataMember => typeof(TChart).GetAttributeValueAttributeProperty(nameof(ReportDataSetAttribute.IsArgumentDataMember), nameof(ReportDataSetAttribute.FieldName));

        public string ValueDataMembers => typeof(TChart).GetAttributeValueAttributeProperty(nameof(ReportDataSetAttribute.IsValueDataMembers), nameof(ReportDataSetAttribute.FieldName));

        public int DataLength => DataListBasicEntity.Count;

        public DateTime? StartTime { get; }

        public DateTime? EndTime { get; }

        public ReportGroupBy GroupBy
        {
            get { return _groupBy; }
            set
            {
                _groupBy = value;
                SetGroupBy(value);
            }
        }

        protected abstract void SetGroupBy(ReportGroupBy value);

        /// <summary>
        /// A null item list loads no records (the clients report builds its rows from the computers
        /// alone).
        /// </summary>
        public void LoadData(IEnumerable<object> reportItems, List<ReportGridComputer> computers)
        {
            var items = (reportItems ?? Enumerable.Empty<object>()).Cast<TEntity>();
            DataListBasicEntity = items.GetBindingList<TEntity, TBasic>(ref computers).Cast<ReportBasicEntity>().ToList();
        }

        /// <summary>
        /// One row per group value of the TBasic property the grouping names; empty values group
        /// under "Not defined" and dates by day.
        /// </summary>
        public DataTable GetGridDataSource()
        {
            var result = ReportOutputEntity.GetType().GetGridDataSource();
            var propertyName = GroupBy.GetString();

            foreach (var grouping in DataListBasicEntity.Cast<TBasic>()
                         .GroupBy(r => r.GetValueByPropertyName(propertyName).IsNullOrEmpty().CheckGroupByDate()))
            {
                result.Rows.Add(ReportOutputEntity.SetUpNewRowValues(result.NewRow(), grouping, grouping.Key));
            }

            return result;
        }

        public DataTable GetChartDataSource(ReportDateGroupType reportDateGroupType, ReportChartType reportChartType)
        {
            var result = typeof(TChart).GetGridDataSource();
            var emptyDataRows = result.PrepareDataTable(reportChartType, reportDateGroupType, StartTime, EndTime);
            var rows = result.GetChartDataSource<TChart, TBasic>(DataListBasicEntity, ReportOutputEntity, reportChartType,
                reportDateGroupType, GroupBy, emptyDataRows, Extensions.DataTableExtensions.CreateNewRow<TChart>);
            return result.AddDataRows(rows);
        }

        public int GetColumnWidth(string columnFieldName)
        {
            return ReportOutputEntity.GetType().GetValueReportDataSetAttribute(columnFieldName, nameof(ReportDataSetAttribute.Width), DEFAULT_COLUMN_WIDTH);
        }

        public string GetColumnTitle(string columnFieldName)
        {
            return ReportOutputEntity.GetType().GetValueReportDataSetAttribute(columnFieldName, nameof(ReportDataSetAttribute.Title), columnFieldName);
        }
    }
}
