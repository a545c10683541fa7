/*
 * Holds the user's filter tiles in memory and loads them lazily from the tile storage on first
 * use. It tells subscribers the current filter and grouping strings whenever the selection or the
 * conditions change. Each change method edits UserTiles and then raises ActiveFilterChanged, plus
 * ActiveGroupChanged where the grouping may change. The strings come from the selected tile, or
 * from the default tile when none is selected. The filter text is built by FilterStringConstructor
 * with a lazily created ConditionLanguageService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenlaVio.Context;
using FenlaVio.Grid.FilterControlClasses.Service;

namespace FenlaVio.Grid.FilterControlClasses.Model
{
    public sealed class FilterTileManager : IFilterTileManager
    {
        private const string DEFAULT_TILE_NAME = "New view";
        private readonly Lazy<UserTiles> _tiles;
        private readonly Lazy<IConditionLanguageService> _languageService;
        private readonly IGuiContext _context;
        private readonly ITileStorage _tileStorage;
        /// <summary>
        /// Set when LoadTiles throws; Save then writes nothing, so the empty fallback list does not
        /// replace the stored tiles.
        /// </summary>
        private bool _loadFailed;

        private UserTiles UserTiles => _tiles.Value;

        public event EventHandler<FilterStringArgs> ActiveFilterChanged;
        public event EventHandler<GroupStringArgs> ActiveGroupChanged;
        
        public FilterTileManager(IGuiContext context, ITileStorage tileStorage)
        {
            _context = context;
            _tileStorage = tileStorage;
            // A failed or empty load still yields a UserTiles with an empty list, so this never
            // returns null. The saved selection is cleared, which makes the default tile active
            // until a tile is chosen.
            _tiles = new Lazy<UserTiles>(() =>
            {
                UserTiles userTiles = null;
                try
                {
                    userTiles = _tileStorage.LoadTiles();
                    if (userTiles != null)
                    {
                        userTiles.SelectedTileId = null;
                    }
                }
                catch (Exception exception)
                {
                    _loadFailed = true;
                    _context.Tools.LogDebug(exception);
                }
                finally
                {
                    if (userTiles == null)
                    {
                        userTiles = new UserTiles
                        {
                            Tiles = new List<FilterTile>()
                        };
                    }
                }
                return userTiles;
            });

            _languageService = new Lazy<IConditionLanguageService>(() => new ConditionLanguageService(_context));
        }

        public UserTiles GetTiles()
        {
            return UserTiles;
        }

        public void Save()
        {
            try
            {
                // Reading UserTiles first forces the load, so _loadFailed already holds its final
                // value when it is checked.
                var tiles = UserTiles;
                if (_loadFailed) return;
                _tileStorage.SaveTiles(tiles);
            }
            catch (Exception exception)
            {
                _context?.Tools?.LogDebug(exception);
            }
        }
        
        public void AddNewTile(FilterTile filterTile)
        {
            // Takes the first free name among "New view", "New view1", "New view2" and so on,
            // compared without regard to case. For example, with "New view" and "new view1"
            // present, the tile is named "New view2".
            if (string.IsNullOrEmpty(filterTile.Name))
            {
                var newTileName = DEFAULT_TILE_NAME;
                var i = 1;
                while (UserTiles.Tiles.Any(entry => entry.Name.Equals(newTileName, StringComparison.InvariantCultureIgnoreCase)))
                {
                    newTileName = $"{DEFAULT_TILE_NAME}{i++}";
                }
                filterTile.Name = newTileName;
            }
            // The tile gets an id from 0 to 99 unused by other tiles and becomes selected before
            // the events fire, so the events carry its strings.
            filterTile.Id = GenerateUniqueNumber();
            UserTiles.Tiles.Add(filterTile);
            UserTiles.SelectedTileId = filterTile.Id;


            SetActiveFilterChanged();
            SetActiveGroupChanged();
        }

        public void RemoveTile(FilterTile deletableTile)
        {
            // The index is taken before removal so the tile just before the removed one gets
            // selected. Removing B from A, B, C selects A; removing A selects B, which then sits
            // at index 0.
            var deletableElementIndex = UserTiles.Tiles.IndexOf(deletableTile);
            var selectedTileId = Math.Max(deletableElementIndex - 1, 0);
            UserTiles.Tiles.Remove(deletableTile);
            UserTiles.SelectedTileId = UserTiles.Tiles.Count > 0 ? UserTiles.Tiles[selectedTileId].Id : (int?)null;
            UserTiles.Tiles.Remove(deletableTile);

            SetActiveFilterChanged();
            SetActiveGroupChanged();
        }

        public void AddCondition(FilterTile filterTile, FilterCondition filterCondition)
        {
            // Only the filter event fires, because the grouping string comes from GroupByFilter,
            // not from the conditions.
            filterTile.Conditions.Add(filterCondition);
            SetActiveFilterChanged();
        }

        public void DeleteCondition(FilterTile filterTile, FilterCondition condition)
        {
            filterTile.Conditions.Remove(condition);
            SetActiveFilterChanged();
        }

        public IConditionLanguageService GetLanguageService() => _languageService.Value;

        /// <summary>
        /// Static, so every manager shares one Random instance.
        /// </summary>
        private static readonly Lazy<Random> randomGenerator = new Lazy<Random>(() => new Random());
        public void SetActiveFilterChanged()
        {
            OnActiveFilterChanged(new FilterStringArgs(GetActiveFilterString()));
        }

        public void SetActiveGroupChanged()
        {
            OnActiveGroupChanged(new GroupStringArgs(GetActiveGroupString()));
        }

        private int GenerateUniqueNumber()
        {
            int newUniqueNumber;
            do
            {
                newUniqueNumber = randomGenerator.Value.Next(0, 100);
            } while (UserTiles.Tiles.Any(entry => entry.Id == newUniqueNumber));
            return newUniqueNumber;
        }

        public string GetActiveFilterString()
        {
            var filterString = string.Empty;
            if(UserTiles == null) return filterString;
            int? tileId = null;
            // The selected tile takes priority over the default one. First throws
            // InvalidOperationException if the chosen id matches no tile.
            if (UserTiles.SelectedTileId.HasValue)
            {
                tileId = UserTiles.SelectedTileId;
            }
            else if (UserTiles.DefaultTileId.HasValue)
            {
                tileId = UserTiles.DefaultTileId;
            }

            if (tileId.HasValue)
            {
                filterString = FilterStringConstructor.CostructFilter(
                    UserTiles.Tiles.First(entry => entry.Id == tileId).Conditions,
                    _languageService.Value);
            }
            return filterString;
        }

        public string GetActiveGroupString()
        {
            var groupingString = string.Empty;
            if (UserTiles == null) return groupingString;
            // Same selection rule as GetActiveFilterString, but returns the tile's GroupByFilter
            // unchanged.
            if (UserTiles.SelectedTileId.HasValue)
            {
                groupingString = UserTiles.Tiles
                    .First(entry => entry.Id == UserTiles.SelectedTileId)
                    .GroupByFilter;
            }
            else if (UserTiles.DefaultTileId.HasValue)
            {
                groupingString = UserTiles.Tiles
                    .First(entry => entry.Id == UserTiles.DefaultTileId)
                    .GroupByFilter;
            }
            return groupingString;
        }

        private void OnActiveFilterChanged(FilterStringArgs e)
        {
            ActiveFilterChanged?.Invoke(this, e);
        }

        private void OnActiveGroupChanged(GroupStringArgs e)
        {
            ActiveGroupChanged?.Invoke(this, e);
        }
    }
}
