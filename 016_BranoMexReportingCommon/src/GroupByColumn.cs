/*
 * Abstract base for per-column grouping: subclasses write one group's values into a new DataRow,
 * using a localizer taken from the default service container.
 */
using System.Collections.Generic;
using System.Data;
using BranoMex.Contracts.Localization;
using DevExpress.Mvvm;

namespace BranoMex.Reporting.Common
{
  public abstract class GroupByColumn<T> where T : ReportBasicEntity
  {
    protected IReportLocalizer ReportLocalizer { get; }

    protected GroupByColumn()
    {
      ReportLocalizer = ServiceContainer.Default.GetService<IReportLocalizer>();
    }

    public abstract DataRow SetUpNewRowValues(DataRow newRow, IEnumerable<T> grouping, object value);

    public virtual string GetLocalizedString(object value)
    {
      // A null value throws here.
      return value.ToString();
    }
  }
}
