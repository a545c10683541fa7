/*
 * Keeps a list of tile view models that mirrors UserTiles.Tiles and tracks which tile is selected,
 * writing each selection back to UserTiles and raising a filter-parameter change. Add and delete
 * suspend the manager's events and raise a single change in their finally block. Loading seeds
 * factory tiles when the manager returns none. Every public operation catches its exceptions and
 * writes them to the debug log without rethrowing.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using BranoMex.Reporting.Filter;
using DevExpress.Mvvm;

namespace FenlaVio.Screens.Reports.ReportFilterControlClasses.ViewModel
{
	public class ReportTilesViewModel : ViewModelBase
	{
		public ReportUserTiles UserTiles { get; private set; }
		public ObservableCollection<ReportFilterTileViewModel> Tiles { get; private set; }
		/// <summary>
		/// The check in UpdateCanProperties uses &lt;=, so adding stays enabled with 10 tiles and
		/// turns off at 11.
		/// </summary>
		private const int MAX_TILES = 10;
		private readonly IReportFilterTileManager _filterTileManager;

		public ReportTilesViewModel(IReportFilterTileManager filterTileManager)
		{
			try
			{
				// The manager is assigned first because the catch block logs through it.
				_filterTileManager = filterTileManager;
				LoadTiles();
			}
			catch (Exception ex)
			{
				_filterTileManager.Tools.LogDebug("Method: ReportTilesViewModel:ReportTilesViewModel");
				_filterTileManager.Tools.LogDebug(ex.ToString());
			}
		}

		public ReportFilterTileViewModel SelectedTile
		{
			get { return GetProperty(() => SelectedTile); }
			// The callback runs when the selected value changes, which keeps UserTiles and the
			// filter in step with the UI.
			set { SetProperty(() => SelectedTile, value, UpdateSelectionModel); }
		}

		private void UpdateSelectionModel()
		{
			try
			{
				// A null selection throws here, and the exception is only logged.
				UserTiles.SelectedReportType = SelectedTile.ReportTypeFilter;
				UserTiles.SelectedTileId = SelectedTile.FilterTile.Id;
				_filterTileManager.RaiseFilterParameterChanged();
			}
			catch (Exception ex)
			{
				_filterTileManager.Tools.LogDebug("Method: ReportTilesViewModel:UpdateSelectionModel");
				_filterTileManager.Tools.LogDebug(ex.ToString());
			}
		}

		public bool CanBeAddedNewTile
		{
			get { return GetProperty(() => CanBeAddedNewTile); }
			set { SetProperty(() => CanBeAddedNewTile, value); }
		}

		public void AddNewTile()
		{
			try
			{
				// Events are stopped so that setting SelectedTile below does not raise a change
				// partway through the add; the finally block restarts them and raises once.
				_filterTileManager.StopRaiseEvents();
				_filterTileManager.AddNewTile(new ReportFilterTile
				{
					IsFactory = false,
					ReportTypeFilter = ReportType.Clients,
					ReportPeriodFilter = ReportPeriod.Yesterday,
					ReportChartTypeFilter = ReportChartType.Pie,
					GroupByFilter = ReportGroupBy.None,
					Date1 = DateTime.Now.AddDays(-30),
					Date2 = DateTime.Now
				});
				// The new tile is taken as the last entry of UserTiles.Tiles, so it must be the
				// entry the manager's AddNewTile just appended.
				Tiles.Add(new ReportFilterTileViewModel(this, UserTiles.Tiles.Last()));
				// This runs before the new tile is selected, so it sees the previous SelectedTile.
				UpdateCanProperties();
				SelectedTile = Tiles.Last();
			}
			catch (Exception ex)
			{
				_filterTileManager.Tools.LogDebug("Method: ReportTilesViewModel:AddNewTile");
				_filterTileManager.Tools.LogDebug(ex.ToString());
			}
			finally
			{
				_filterTileManager.StartRaiseEvents();
				_filterTileManager.RaiseFilterParameterChanged();
			}
		}

		public void DeleteTile(ReportFilterTileViewModel tileViewModel)
		{
			try
			{
				_filterTileManager.StopRaiseEvents();
				_filterTileManager.RemoveTile(tileViewModel.FilterTile);
				Tiles.Remove(tileViewModel);
				// Reselects the tile whose id is stored in SelectedTileId; if no tile matches,
				// SelectedTile becomes null and adding is disabled.
				SelectedTile = Tiles.FirstOrDefault(entry => entry.FilterTile.Id == UserTiles.SelectedTileId);
				if (tileViewModel.FilterTile.Id == UserTiles.DefaultTileId)
				{
					// When the default tile is deleted, the selected tile's id becomes the new
					// default, and every tile's save-as-default flag is refreshed.
					UserTiles.DefaultTileId = UserTiles.SelectedTileId;
					SetDefaultChanged();
				}
				UpdateCanProperties();
			}
			catch (Exception ex)
			{
				_filterTileManager.Tools.LogDebug("Method: ReportTilesViewModel:DeleteTile");
				_filterTileManager.Tools.LogDebug(ex.ToString());
			}
			finally
			{
				_filterTileManager.StartRaiseEvents();
				_filterTileManager.RaiseFilterParameterChanged();
			}
		}

		public void UpdateCanProperties()
		{
			// Example: with 10 tiles and a selection the result is true; with no selection it is
			// false, whatever the count.
			CanBeAddedNewTile = Tiles.Count <= MAX_TILES && SelectedTile != null;
		}

		public void SetDefaultChanged()
		{
			foreach (var tile in Tiles)
			{
				// Only the current default tile has CanBeSavedAsDefault set to false.
				tile.CanBeSavedAsDefault = UserTiles.DefaultTileId != tile.FilterTile.Id;
			}
		}

		private void LoadTiles()
		{
			try
			{
				UserTiles = _filterTileManager.GetTiles();
				Tiles = new ObservableCollection<ReportFilterTileViewModel>();
				// Factory tiles are seeded both when no tile set exists and when the set has no
				// tiles.
				if (UserTiles?.Tiles == null || !UserTiles.Tiles.Any())
				{
					UserTiles = UserTiles ?? new ReportUserTiles
					{
						Tiles = new System.Collections.Generic.List<ReportFilterTile>()
					};
					CheckAddDefaultTiles();
				}
				foreach (var tile in UserTiles.Tiles)
				{
					Tiles.Add(new ReportFilterTileViewModel(this, tile));
				}
				// The initial selection is the default tile, and setting it runs
				// UpdateSelectionModel, which stores its id in SelectedTileId.
				SelectedTile = Tiles.FirstOrDefault(entry => entry.FilterTile.Id == UserTiles.DefaultTileId);
				UpdateCanProperties();
			}
			catch (Exception ex)
			{
				_filterTileManager.Tools.LogDebug("Method: ReportTilesViewModel:LoadTiles");
				_filterTileManager.Tools.LogDebug(ex.ToString());
			}
		}

		private void CheckAddDefaultTiles()
		{
			try
			{
				// Each factory tile is added only when no factory tile of that report type exists,
				// so running this again adds no duplicates. An AddDays(-29) start together with
				// today's date covers 30 days counting both ends.
				if (!UserTiles.Tiles.Any(r => r.IsFactory && r.ReportTypeFilter == ReportType.Clients))
					_filterTileManager.AddNewTile(new ReportFilterTile
					{
						Name = "Clients overview",
						IsFactory = true,
						GroupByFilter = ReportGroupBy.None,
						ReportTypeFilter = ReportType.Clients,
						ReportPeriodFilter = ReportPeriod.WithinLast30Days,
						ReportChartTypeFilter = ReportChartType.Pie,
						Date1 = DateTime.Now.AddDays(-29),
						Date2 = DateTime.Now
					});

				if (!UserTiles.Tiles.Any(r => r.IsFactory && r.ReportTypeFilter == ReportType.Issues))
					_filterTileManager.AddNewTile(new ReportFilterTile
					{
						Name = "Issues",
						IsFactory = true,
						GroupByFilter = ReportGroupBy.None,
						ReportTypeFilter = ReportType.Issues,
						ReportPeriodFilter = ReportPeriod.WithinLast30Days,
						ReportChartTypeFilter = ReportChartType.LineByDay,
						Date1 = DateTime.Now.AddDays(-29),
						Date2 = DateTime.Now
					});
				if (!UserTiles.Tiles.Any(r => r.IsFactory && r.ReportTypeFilter == ReportType.Quarantine))
					_filterTileManager.AddNewTile(new ReportFilterTile
					{
						Name = "Quarantine",
						IsFactory = true,
						GroupByFilter = ReportGroupBy.None,
						ReportTypeFilter = ReportType.Quarantine,
						ReportPeriodFilter = ReportPeriod.WithinLast30Days,
						ReportChartTypeFilter = ReportChartType.LineByDay,
						Date1 = DateTime.Now.AddDays(-29),
						Date2 = DateTime.Now
					});
				if (!UserTiles.Tiles.Any(r => r.IsFactory && r.ReportTypeFilter == ReportType.BlockedHosts))
					_filterTileManager.AddNewTile(new ReportFilterTile
					{
						Name = "Surf Protection",
						IsFactory = true,
						GroupByFilter = ReportGroupBy.None,
						ReportTypeFilter = ReportType.BlockedHosts,
						ReportPeriodFilter = ReportPeriod.WithinLast30Days,
						ReportChartTypeFilter = ReportChartType.LineByDay,
						Date1 = DateTime.Now.AddDays(-29),
						Date2 = DateTime.Now
					});
				if (!UserTiles.Tiles.Any(r => r.IsFactory && r.ReportTypeFilter == ReportType.MalwareAlerts))
					_filterTileManager.AddNewTile(new ReportFilterTile
					{
						Name = "File Guard",
						IsFactory = true,
						GroupByFilter = ReportGroupBy.None,
						ReportTypeFilter = ReportType.MalwareAlerts,
						ReportPeriodFilter = ReportPeriod.WithinLast30Days,
						ReportChartTypeFilter = ReportChartType.LineByDay,
						Date1 = DateTime.Now.AddDays(-29),
						Date2 = DateTime.Now
					});
				if (!UserTiles.Tiles.Any(r => r.IsFactory && r.ReportTypeFilter == ReportType.BehaviorAlerts))
					_filterTileManager.AddNewTile(new ReportFilterTile
					{
						Name = "Behavior Blocker",
						IsFactory = true,
						GroupByFilter = ReportGroupBy.None,
						ReportTypeFilter = ReportType.BehaviorAlerts,
						ReportPeriodFilter = ReportPeriod.WithinLast30Days,
						ReportChartTypeFilter = ReportChartType.LineByDay,
						Date1 = DateTime.Now.AddDays(-29),
						Date2 = DateTime.Now
					});
				if (!UserTiles.Tiles.Any(r => r.IsFactory && r.ReportTypeFilter == ReportType.Updates))
					_filterTileManager.AddNewTile(new ReportFilterTile
					{
						Name = "Update",
						IsFactory = true,
						GroupByFilter = ReportGroupBy.None,
						ReportTypeFilter = ReportType.Updates,
						ReportPeriodFilter = ReportPeriod.WithinLast30Days,
						ReportChartTypeFilter = ReportChartType.LineByDay,
						Date1 = DateTime.Now.AddDays(-29),
						Date2 = DateTime.Now
					});
				// The first tile becomes the default, and SelectedTileId is cleared so that
				// LoadTiles selects the default.
				UserTiles.DefaultTileId = UserTiles.Tiles.First().Id;
				UserTiles.SelectedTileId = null;
			}
			catch (Exception ex)
			{
				_filterTileManager.Tools.LogDebug("Method: ReportTilesViewModel:CheckAddDefaultTiles");
				_filterTileManager.Tools.LogDebug(ex.ToString());
			}
		}
	}
}
