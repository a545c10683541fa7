/*
 * Wraps one ReportFilterTile for binding, and each property setter writes its value back into the
 * tile through a change callback. The filter parameters (grouping, report type, period, chart type
 * and the two dates) also call RaiseFilterParameterChanged on the tile manager fetched from the
 * ServiceContainer. The constructor copies the tile's values in while isInitialization is set, and
 * only the Date1 and Date2 callbacks check that flag. Deleting a tile and choosing the default
 * tile are handed to the parent ReportTilesViewModel, whose UserTiles also decide whether this
 * tile can be saved as default.
 */
using BranoMex.Reporting;
using BranoMex.Reporting.Filter;
using DevExpress.Mvvm;

namespace FenlaVio.Screens.Reports.ReportFilterControlClasses.ViewModel
{
  public class ReportFilterTileViewModel : ViewModelBase
  {
    public ReportFilterTile FilterTile { get; }
    /// <summary>
    /// True only during construction; it keeps the date setters from raising filter-changed
    /// notifications while the tile's values are copied in.
    /// </summary>
    private readonly bool isInitialization;
    /// <summary>
    /// These receive the start and end times computed from the period and the current dates
    /// whenever ReportPeriodFilter is set to a value.
    /// </summary>
    private System.DateTime _startTime;
    private System.DateTime _endTime;

    public ReportFilterTileViewModel(ReportTilesViewModel parentViewModel, ReportFilterTile filterTile)
    {
      isInitialization = true;
      _parentViewModel = parentViewModel;
      FilterTile = filterTile;
      Name = filterTile.Name;
      // Factory tiles cannot be deleted, and the tile that is already the user default cannot be
      // saved as default again.
      CanBeDeleted = !filterTile.IsFactory;
      CanBeSavedAsDefault = !(_parentViewModel.UserTiles.DefaultTileId == FilterTile.Id);
      GroupBy = filterTile.GroupByFilter;
      ReportTypeFilter = filterTile.ReportTypeFilter;
      ReportPeriodFilter = filterTile.ReportPeriodFilter;
      ReportChartTypeFilter = filterTile.ReportChartTypeFilter;
      Date1 = filterTile.Date1;
      Date2 = filterTile.Date2;
      isInitialization = false;
    }

    public string Name
    {
      get => GetProperty(() => Name);
      set => SetProperty(() => Name, value, UpdateNameModel);
    }
    public ReportGroupBy GroupBy
    {
      get => GetProperty(() => GroupBy);
      set => SetProperty(() => GroupBy, value, UpdateGroupByModel);
    }
    public bool CanBeDeleted
    {
      get => GetProperty(() => CanBeDeleted);
      set => SetProperty(() => CanBeDeleted, value);
    }
    public bool CanBeSavedAsDefault
    {
      get => GetProperty(() => CanBeSavedAsDefault);
      // The callback replaces any assigned value with the result of comparing against the parent's
      // DefaultTileId; the nested set then finds the value unchanged and stops, so the property
      // ends up matching that comparison.
      set => SetProperty(() => CanBeSavedAsDefault, value, UpdateCanBeSavedAsDefaultModel);
    }
    public ReportType ReportTypeFilter
    {
      get => GetProperty(() => ReportTypeFilter);
      set => SetProperty(() => ReportTypeFilter, value, UpdateReportTypeModel);
    }
    public ReportPeriod? ReportPeriodFilter
    {
      get => GetProperty(() => ReportPeriodFilter);
      set
      {
      SetProperty(() => ReportPeriodFilter, value, UpdateReportPeriodModel);
      var reportPeriod = ReportPeriodFilter;
        if ( !reportPeriod.HasValue )
        {
          return;
        }
        // This runs on every assignment, even when SetProperty saw no change; a null period leaves
        // the stored times as they were.
        reportPeriod.Value.SetStartEndDateTimes(Date1, Date2, out _startTime, out _endTime);
      }
    }

    public ReportChartType ReportChartTypeFilter
    {
      get => GetProperty(() => ReportChartTypeFilter);
      set => SetProperty(() => ReportChartTypeFilter, value, UpdateReportChartTypeModel);
    }
    public System.DateTime Date1
    {
      get => GetProperty(() => Date1);
      set => SetProperty(() => Date1, value, UpdateDate1Model);
    }

    public System.DateTime Date2
    {
      get => GetProperty(() => Date2);
      set => SetProperty(() => Date2, value, UpdateDate2Model);
    }

    /// <summary>
    /// The manager is resolved on each call rather than kept in a field.
    /// </summary>
    private static IReportFilterTileManager GetReportFilterTileManager()
    {
      return ServiceContainer.Default.GetService<IReportFilterTileManager>();
    }
      
    private void UpdateCanBeSavedAsDefaultModel()
    {
      CanBeSavedAsDefault = !(_parentViewModel.UserTiles.DefaultTileId == FilterTile.Id);
    }

    private void UpdateNameModel()
    {
      FilterTile.Name = Name;
    }
    private void UpdateGroupByModel()
    {
      FilterTile.GroupByFilter = GroupBy;
      GetReportFilterTileManager().RaiseFilterParameterChanged();
    }
    private void UpdateReportTypeModel()
    {
      FilterTile.ReportTypeFilter = ReportTypeFilter;
      GetReportFilterTileManager().RaiseFilterParameterChanged();
    }
    private void UpdateReportChartTypeModel()
    {
      FilterTile.ReportChartTypeFilter = ReportChartTypeFilter;
      GetReportFilterTileManager().RaiseFilterParameterChanged();
    }
    private void UpdateReportPeriodModel()
    {
      // A null period is not written into the tile, which keeps its previous period, and no change
      // is raised.
      if (!ReportPeriodFilter.HasValue)
        return;
      FilterTile.ReportPeriodFilter = ReportPeriodFilter.Value;
      GetReportFilterTileManager().RaiseFilterParameterChanged();
    }
    private void UpdateDate1Model()
    {
      FilterTile.Date1 = Date1;
      if (!isInitialization)
        GetReportFilterTileManager().RaiseFilterParameterChanged();
    }
    private void UpdateDate2Model()
    { 
      FilterTile.Date2 = Date2;
      if (!isInitialization)
        GetReportFilterTileManager().RaiseFilterParameterChanged();
    }

    #region ReportTilesViewModel interaction

    private readonly ReportTilesViewModel _parentViewModel;

    public void Delete()
    {
      _parentViewModel.DeleteTile(this);
    }

    /// <summary>
    /// Marks the given tile, which need not be this one, as the user default and tells the parent
    /// that the default changed.
    /// </summary>
    public void SetAsDefaultSelected(ReportFilterTileViewModel filterTileViewModel)
    {
      _parentViewModel.UserTiles.DefaultTileId = filterTileViewModel.FilterTile.Id;
      _parentViewModel.SetDefaultChanged();
    }

    #endregion
  }
}
