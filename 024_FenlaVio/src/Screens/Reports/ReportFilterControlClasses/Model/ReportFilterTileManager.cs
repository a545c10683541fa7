/*
 * Keeps the user's report filter tiles in memory, loading them from tile storage on first use and
 * writing them back on Save. SelectedTileId, or DefaultTileId when no tile is selected, picks the
 * active tile, and the getters return its group-by, report type, chart type, period and dates.
 * Adding or removing a tile changes the selection and raises FilterParameterChanged, unless
 * StopRaiseEvents has suppressed events. Most public methods catch and log their own exceptions
 * and return a fallback value, so callers see a default instead of an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenlaVio.Context;
using FenlaVio.Screens.Reports.ReportFilterControlClasses.Service;
using BranoMex.Common.Extensions;
using BranoMex.Reporting;
using BranoMex.Reporting.Filter;


namespace FenlaVio.Screens.Reports.ReportFilterControlClasses.Model
{
    public sealed class ReportFilterTileManager : IReportFilterTileManager
    {
        /// <summary>
        /// Built by the constructor's factory, which never yields null: a load that returns null or
        /// throws becomes an empty tile list.
        /// </summary>
        private readonly Lazy<ReportUserTiles> _tiles;
        private readonly IGuiContext _context;

        private readonly IReportTileStorage _tileStorage;
        /// <summary>
        /// Set only when LoadTiles throws. Save then skips writing, so the empty substitute list
        /// never replaces the stored tiles.
        /// </summary>
        private bool _loadFailed;

        private ReportUserTiles UserTiles => this._tiles.Value;

        public BranoMex.Contracts.IApplicationTools Tools => _context.Tools;

        /// <summary>
        /// While this is true, RaiseFilterParameterChanged drops events; they are not queued for
        /// StartRaiseEvents.
        /// </summary>
        private bool lockevents = false;
        private string DefaultTileName = "New report";
        /// <summary>
        /// One instance is shared by every manager and is created on the first call to
        /// GenerateUniqueNumber.
        /// </summary>
        private static readonly Lazy<Random> randomGenerator =
                                        new Lazy<Random>(() => new Random());

        public ReportFilterTileManager(IGuiContext context, IReportTileStorage tileStorage)
        {

            this._context = context;
            this._tileStorage = tileStorage;

            this._tiles = new Lazy<ReportUserTiles>(() =>
            {
                ReportUserTiles tiles = null;
              
                try
                {
                    tiles = this._tileStorage.LoadTiles();


                    if (tiles != null)
                    {
                        // The selection is cleared after loading, so the getters fall back to
                        // DefaultTileId until SelectedTileId is set again, as AddNewTile and
                        // RemoveTile do.
                        tiles.SelectedTileId = null;
                    }
                }
                catch (Exception ex)
                {
                    _loadFailed = true;
                    _context.Tools.LogDebug(ex);
                }
                finally
                {
                    // Runs after both a null result and a caught exception, so UserTiles is never
                    // null from here on.
                    if (tiles == null)
                    {
                        tiles = new ReportUserTiles()
                        {
                            Tiles = new List<ReportFilterTile>()
                        };
                    }
                }
                return tiles;
            });
        }

        /// <summary>
        /// Draws ids from 0 to 99 and draws again while any existing tile already has that value.
        /// Ids therefore stay unique, but at most 100 distinct ids exist.
        /// </summary>
        private int GenerateUniqueNumber()
        {
            int newUniqueNumber;
            do
            {
                newUniqueNumber = randomGenerator.Value.Next(0, 100);
            } while (this.UserTiles.Tiles.Any(entry => entry.Id == newUniqueNumber));
            return newUniqueNumber;
        }

        public event EventHandler FilterParameterChanged;

        public void StopRaiseEvents()
        {
            lockevents = true;
        }
        public void StartRaiseEvents()
        {
            lockevents = false;
        }
        public ReportUserTiles GetTiles()
        {
            return UserTiles;
        }

        public void Save()
        {

            try
            {
                // Reading UserTiles first forces the lazy load, and that load is what sets
                // _loadFailed. Checking the flag before this read would see false even when the
                // load is about to fail.
                var tiles = UserTiles;
                if (_loadFailed) return;
                this._tileStorage.SaveTiles(tiles);
            }
            catch (Exception ex)
            {
                if (_context?.Tools != null)
                {
                    _context.Tools.LogDebug(ex);
                    _context.Tools.LogDebug("Method: ReportFilterTileManager:Save");
                }
            }
        }

        public void AddNewTile(ReportFilterTile filterTile)
        {
            try
            {
                // An unnamed tile gets the first free name: the base name, then the base name
                // followed by 1, 2 and so on, compared ignoring case. Example: with tiles named
                // New report and new report1, the loop tries New report, then New report1, and
                // settles on New report2.
                if (string.IsNullOrEmpty(filterTile.Name))
                {
                    string newTileName = this.DefaultTileName;
                    int tileNumber = 1;

                    while (this.UserTiles.Tiles.Any(entry => entry.Name.Equals(newTileName,
                                                        StringComparison.InvariantCultureIgnoreCase)))
                    {
                        newTileName = this.DefaultTileName + tileNumber++;
                    }
                    filterTile.Name = newTileName;
                }

                // The tile gets a fresh id, is appended and becomes the selection before listeners
                // are notified.
                filterTile.Id = this.GenerateUniqueNumber();
                this.UserTiles.Tiles.Add(filterTile);
                this.UserTiles.SelectedTileId = filterTile.Id;

                RaiseFilterParameterChanged();
            }
            catch (Exception ex)
            {
                _context.Tools.LogDebug(ex);
                _context.Tools.LogDebug("Method: ReportFilterTileManager:AddNewTile");
            }
        }
        public void RemoveTile(ReportFilterTile deletableTile)
        {
            try
            {
                // The index is taken before removal, so the tile before the removed one becomes
                // selected, or the new first tile when the first was removed. Example: removing B
                // from A, B, C gives index 0 and selects A. Removing A gives max(-1, 0) = 0, and B
                // is at index 0 after removal. A tile not in the list gives IndexOf -1, nothing is
                // removed, and the first tile is selected.
                var idTile = Math.Max(this.UserTiles.Tiles.IndexOf(deletableTile) - 1, 0);
                UserTiles.Tiles.Remove(deletableTile);
                // Removing the only remaining tile leaves no selection.
                this.UserTiles.SelectedTileId = this.UserTiles.Tiles.Count > 0
                                                    ? this.UserTiles.Tiles[idTile].Id
                                                    : (int?)null;
                UserTiles.Tiles.Remove(deletableTile);
                RaiseFilterParameterChanged();
            }
            catch (Exception ex)
            {
                this._context.Tools.LogDebug(ex);
                _context.Tools.LogDebug("Method: ReportFilterTileManager:RemoveTile");
            }
        }
        public void RaiseFilterParameterChanged()
        {
            if (!this.lockevents)
            {
                this.FilterParameterChanged?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// The selected tile takes precedence over the default one. The result is
        /// default(ReportGroupBy) when neither id is set, or when the id matches no tile and First
        /// throws.
        /// </summary>
        public ReportGroupBy GetActiveGroupByValue()
        {
            ReportGroupBy filterTag = default(ReportGroupBy);
            try
            {
                if (UserTiles == null)
                {
                    return filterTag;
                }
                else
                {
                    if (this.UserTiles.SelectedTileId != null)
                    {
                        filterTag = this.UserTiles.Tiles
                                    .First(entry => entry.Id == this.UserTiles.SelectedTileId).GroupByFilter;
                    }
                    else if (this.UserTiles.DefaultTileId != null)
                    {
                        filterTag = this.UserTiles.Tiles
                                    .First(entry => entry.Id == this.UserTiles.DefaultTileId).GroupByFilter;
                    }
                }
             }
            catch (Exception ex)
            {
                this._context.Tools.LogDebug(ex);
                _context.Tools.LogDebug("Method: ReportFilterTileManager:GetActiveGroupByValue");

            }

            return filterTag;
        }

        /// <summary>
        /// Unlike the value getters, this uses FirstOrDefault, so an id that matches no tile gives
        /// null without an exception. It also returns null when neither id is set.
        /// </summary>
        public ReportFilterTile GetActiveGroup()
        {
            ReportFilterTile activeTile = null;
            try
            {
                

                if (this.UserTiles != null)
                {
                    if (this.UserTiles.SelectedTileId != null)
                    {
                        activeTile = this.UserTiles.Tiles
                                    .FirstOrDefault(entry => entry.Id == this.UserTiles.SelectedTileId);
                    }
                    else if (this.UserTiles.DefaultTileId != null)
                    {
                        activeTile = this.UserTiles.Tiles
                                    .FirstOrDefault(entry => entry.Id == this.UserTiles.DefaultTileId);
                    }
                }

            }
            catch (Exception ex)
            {
                this._context.Tools.LogDebug(ex);
                _context.Tools.LogDebug("Method: ReportFilterTileManager:GetActiveGroup");

            }

            return activeTile;
        }

        /// <summary>
        /// None means neither id is set. An id that matches no tile makes First throw, and the
        /// result is then None too.
        /// </summary>
        public ReportType GetReportTypeValue()
        {
            var filterTag = ReportType.None;
            try
            {
                if(this.UserTiles != null)
                {
                    if (this.UserTiles.SelectedTileId.HasValue)
                    {
                        filterTag = UserTiles.Tiles.First(
                            entry => entry.Id == this.UserTiles.SelectedTileId.Value).ReportTypeFilter;
                    }
                    else if (this.UserTiles.DefaultTileId.HasValue)
                    { 
                        filterTag = this.UserTiles.Tiles.First(
                            entry => entry.Id == this.UserTiles.DefaultTileId.Value).ReportTypeFilter;
                    }
                }
            }
            catch (Exception ex)
            {
                this._context.Tools.LogDebug(ex);
                _context.Tools.LogDebug("Method: ReportFilterTileManager:GetReportTypeValue");
                filterTag = ReportType.None;
            }
            
            return filterTag;
        }
        /// <summary>
        /// None means neither id is set or the lookup failed.
        /// </summary>
        public ReportChartType GetReportChartTypeValue()
        {
            ReportChartType filterTag = ReportChartType.None;
            try
            {
                if(this.UserTiles != null)
                {
                    if (this.UserTiles.SelectedTileId != null)
                    {
                        filterTag = UserTiles.Tiles.First(
                            entry => entry.Id == this.UserTiles.SelectedTileId).ReportChartTypeFilter;
                    }
                    else if(this.UserTiles.DefaultTileId != null)
                    {
                        filterTag = this.UserTiles.Tiles.First(
                            entry => entry.Id == this.UserTiles.DefaultTileId).ReportChartTypeFilter;
                    } 
                }
            }
            catch (Exception ex)
            {
                this._context.Tools.LogDebug(ex);
                _context.Tools.LogDebug("Method: ReportFilterTileManager:GetReportChartTypeValue");
                filterTag = ReportChartType.None;
            }
          

            return filterTag;
        }
        /// <summary>
        /// None means neither id is set. A lookup failure yields ThisWeek instead.
        /// </summary>
        public ReportPeriod GetReportPeriodValue()
        {
            ReportPeriod filterTag = ReportPeriod.None;
            try
            {
                if(this.UserTiles != null)
                {
                    if (this.UserTiles.SelectedTileId != null)
                    {
                        filterTag = this.UserTiles.Tiles
                                    .First(entry => entry.Id == this.UserTiles.SelectedTileId).ReportPeriodFilter;
                    }
                    else if (this.UserTiles.DefaultTileId != null)
                    {
                        filterTag = this.UserTiles.Tiles
                                    .First(entry => entry.Id == this.UserTiles.DefaultTileId).ReportPeriodFilter;
                    } 
                }
            }
            catch (Exception ex)
            {
                this._context.Tools.LogDebug(ex);
                _context.Tools.LogDebug("Method: ReportFilterTileManager:GetReportPeriodValue");
                filterTag = ReportPeriod.ThisWeek;
            }
                
            return filterTag;
        }
        public DateTime GetReportStartTime()
        {
            // When no id is set, the fallback is midnight today minus one calendar month. A failed
            // lookup instead gives the current time minus 30 days, keeping the time of day.
            DateTime startTime = DateTime.Today.AddMonths(-1);
            try
            {
                if(UserTiles != null)
                {
                    if (this.UserTiles.SelectedTileId != null)
                    {
                        startTime = UserTiles.Tiles.First(
                            entry => entry.Id == this.UserTiles.SelectedTileId).Date1;
                    }
                    else if (this.UserTiles.DefaultTileId != null)
                    {
                        startTime = UserTiles.Tiles.First(
                            entry => entry.Id == this.UserTiles.DefaultTileId).Date1;
                    } 
                }

            }
            catch (Exception ex)
            {
                this._context.Tools.LogDebug(ex);
                this._context.Tools.LogDebug("Method: ReportFilterTileManager:GetReportStartTime");
                startTime = DateTime.Now.AddDays(-30);
            }
               
            return startTime;
        }
        public DateTime GetReportEndTime()
        {
            // When no id is set, the fallback is the last tick of today, 23:59:59.9999999, so the
            // whole day is covered. A failed lookup gives the current moment instead.
            DateTime endTime = DateTime.Today.AddDays(1).AddTicks(-1);
            try
            {
                if(UserTiles != null)
                {
                    if (this.UserTiles.SelectedTileId != null)
                    {
                        endTime = UserTiles.Tiles.First(
                            entry => entry.Id == this.UserTiles.SelectedTileId).Date2;
                    }
                    else if (this.UserTiles.DefaultTileId != null)
                    {
                        endTime = UserTiles.Tiles.First(
                            entry => entry.Id == this.UserTiles.DefaultTileId).Date2;
                    } 
                }
            }
            catch (Exception ex)
            {
                this._context.Tools.LogDebug(ex);
                this._context.Tools.LogDebug("Method: ReportFilterTileManager:GetReportEndTime");
                endTime = DateTime.Now;
            }

            return endTime;
        }

        public bool IsChartTypeLongerThanPeriod()
        {
            // Start and end come from ReportExtensions.SetStartEndDateTimes, which is fed the
            // active period and the stored dates.
            ReportExtensions.SetStartEndDateTimes(GetReportPeriodValue(),
                                                    GetReportStartTime(), 
                                                    GetReportEndTime(),
                                                    out DateTime startDate,
                                                    out DateTime endDate);

            // The attribute text for the chart type is read as a day count. int.Parse throws if
            // that text is not a whole number, and this method does not catch the exception.
            var chartDays = int.Parse(ReflectionExtension.GetEnumMemberAttrValue(typeof(ReportChartType),
                                                                                GetReportChartTypeValue()));
            // The span is widened by one hour at each end before the comparison. Example: a period
            // of exactly 7 days becomes about 7.08 days, so a 7-day chart gives false and an 8-day
            // chart gives true.
            return (chartDays > (endDate.AddHours(1) - startDate.AddHours(-1)).TotalDays);
        }
    }
}
