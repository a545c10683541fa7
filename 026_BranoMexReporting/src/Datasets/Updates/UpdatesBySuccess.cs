using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BranoMex.Reporting.Datasets.Updates
{
    /// <summary>
    /// One row per update result with its display text and how many runs had it; the key is the
    /// Success value.
    /// </summary>
    public class UpdatesBySuccess : GroupByColumn<UpdatesBasicEntity>
    {
        [ReportDataSet(0, "Result", 200)]
        public string UpdateResult { get; set; }

        [ReportDataSet(1, "Total", 120)]
        public int Total { get; set; }

        public override DataRow SetUpNewRowValues(DataRow newRow, IEnumerable<UpdatesBasicEntity> grouping, object value)
        {
            newRow["UpdateResult"] = GetLocalizedString(value);
            newRow["Total"] = grouping.Count();
            return newRow;
        }

        public override string GetLocalizedString(object value)
        {
            return ReportLocalizer.GetSuccessLocalizedString((bool)value);
        }
    }
}
