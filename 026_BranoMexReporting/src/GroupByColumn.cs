/*
 * Base for report grouping columns. A subclass fills a new data row from one group of entities and
 * its key, using a localizer that the constructor takes from the default service container, with a
 * locally registered service preferred.
 */
using BranoMex.Contracts.Localization;
using DevExpress.Mvvm;
using System.Collections.Generic;
using System.Data;

namespace BranoMex.Reporting
{
    public abstract class GroupByColumn<T> where T : ReportBasicEntity
    {
        protected IReportLocalizer ReportLocalizer { get; }

        protected GroupByColumn()
        {
            ReportLocalizer =
                ServiceContainer.Default.GetService<IReportLocalizer>(ServiceSearchMode.PreferLocal);
        }

        public abstract DataRow SetUpNewRowValues(DataRow newRow, IEnumerable<T> grouping, object value);

        public virtual string GetLocalizedString(object value) 
        {
            // A null value throws NullReferenceException here.
            return value.ToString();
        }
    }
}
