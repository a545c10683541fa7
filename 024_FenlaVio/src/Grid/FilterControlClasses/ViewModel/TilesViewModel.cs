/*
 * Holds the user's filter tiles loaded from the filter tile manager, one FilterTileViewModel per
 * tile, plus the selected one. When no tiles come back, it seeds three factory tiles through the
 * manager and reloads. Adding and deleting tiles go through the manager first and are then
 * mirrored in Tiles, with a new tile read back as the last entry of UserTiles.Tiles. Selecting a
 * tile stores its id in UserTiles and reports an active filter change, and the add and default
 * flags are recomputed after each change.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FenlaVio.Grid.FilterControlClasses.Model;
using BranoMex.Common;
using BranoMex.Entities;
using DevExpress.Mvvm;


namespace FenlaVio.Grid.FilterControlClasses.ViewModel
{
    public class TilesViewModel : ViewModelBase
    {
        private readonly IFilterTileManager _filterTileManager;
        /// <summary>
        /// Used with `&lt;=` in UpdateCanProperties, so adding is still allowed at 10 tiles and an
        /// 11th can be reached before the flag turns off.
        /// </summary>
        private const int MAX_TILES = 10;

        public UserTiles UserTiles { get; protected set; }

        public TilesViewModel(IFilterTileManager filterTileManager)
        {
            _filterTileManager = filterTileManager;
            UserTiles = filterTileManager.GetTiles();

            
            Tiles = new ObservableCollection<FilterTileViewModel>();
            // A null object, a null list or an empty list all lead to seeding the factory tiles.
            if (UserTiles == null || UserTiles.Tiles == null || !UserTiles.Tiles.Any())
            {
                // Keeps an object to fall back on in case the reload below returns null.
                UserTiles = UserTiles ?? new UserTiles { Tiles = new List<FilterTile>() };

                filterTileManager.AddNewTile(new FilterTile
                {
                    Name = "All clients",
                    IsFactory = true,
                    GroupByFilter = "",
                    Conditions = new List<FilterCondition>
                        {
                            new FilterCondition { ColumnName = "Name", GroupType = ConditionGroupType.String, ConditionType = ConditionType.BeginsWith, Value1 = "" }
                        }
                }
                    );

                filterTileManager.AddNewTile(new FilterTile
                {
                    Name = "Clients with issues",
                    IsFactory = true,
                    GroupByFilter = "",
                    Conditions = new List<FilterCondition>
                        {
                            new FilterCondition { ColumnName = "Issues", GroupType = ConditionGroupType.Enum, ConditionType = ConditionType.IsNotBlank, Value1 = "" }
                        }
                }
                    );
                filterTileManager.AddNewTile(new FilterTile
                {
                    Name = "New, unmanaged clients",
                    IsFactory = true,
                    GroupByFilter = "",
                    Conditions = new List<FilterCondition>
                        {
                            new FilterCondition { ColumnName = "Issues", GroupType = ConditionGroupType.Enum, ConditionType = ConditionType.IsEqualTo, EnumValue = BranoMex.Entities.FriendlyProperties.IssueStatus.New }
                        }
                }
                    );
                // Reloads to see what the manager stored; the first tile becomes the default and
                // no selection is recorded yet.
                UserTiles = filterTileManager.GetTiles() ?? UserTiles;
                UserTiles.DefaultTileId = UserTiles.Tiles.First().Id;
                UserTiles.SelectedTileId = null;
            }

            foreach (var tile in UserTiles.Tiles)
            {
                Tiles.Add(new FilterTileViewModel(this, tile));
            }

            // Starts on the default tile, not on the stored selection; when a match is found,
            // setting it runs UpdateSelectionModel, which stores its id.
            SelectedTile = Tiles.FirstOrDefault(entry => entry.FilterTile.Id == UserTiles.DefaultTileId);

            UpdateCanProperties();
        }
        
        public ObservableCollection<FilterTileViewModel> Tiles { get; private set; }

        public FilterTileViewModel SelectedTile { get { return GetProperty(() => SelectedTile); } set { SetProperty(() => SelectedTile, value, UpdateSelectionModel); } }

        private void UpdateSelectionModel()
        {
            // A null selection clears the stored id.
            UserTiles.SelectedTileId = SelectedTile?.FilterTile.Id;
            _filterTileManager.SetActiveFilterChanged();
        }
           
        public bool CanBeAddedNewTile { get { return GetProperty(() => CanBeAddedNewTile); } set { SetProperty(() => CanBeAddedNewTile, value); } }

        // Tiles modification

        public void AddNewTile()
        {
            _filterTileManager.AddNewTile(new FilterTile
            {
                IsFactory = false,
                Conditions = new List<FilterCondition>
                    {
                        new FilterCondition { ColumnName = "Name", GroupType = ConditionGroupType.String, ConditionType = ConditionType.BeginsWith }
                    }
            }
                );
            Tiles.Add(new FilterTileViewModel(this, UserTiles.Tiles.Last()));
            UpdateCanProperties();
            SelectedTile = Tiles.Last();
        }

        public void AddNewTileWithFilter(string columnName, ConditionType condition, string value)
        {
            _filterTileManager.AddNewTile(new FilterTile
            {
                Name = $"{columnName}={value}",
                IsFactory = false,
                Conditions = new List<FilterCondition>
                    {
                        new FilterCondition { ColumnName = columnName, GroupType = ConditionGroupType.String, ConditionType = condition, Value1 = value }
                    }
            }
            );
            Tiles.Add(new FilterTileViewModel(this, UserTiles.Tiles.Last()));
            UpdateCanProperties();
            SelectedTile = Tiles.Last();
        }

        public void DeleteTile(FilterTileViewModel tileViewModel)
        {
            _filterTileManager.RemoveTile(tileViewModel.FilterTile);
            Tiles.Remove(tileViewModel);
            // If the deleted tile was selected, no remaining tile has the stored id, so the
            // selection becomes null and UpdateSelectionModel clears SelectedTileId.
            SelectedTile = Tiles.FirstOrDefault(entry => entry.FilterTile.Id == UserTiles.SelectedTileId);

            if (tileViewModel.FilterTile.Id == UserTiles.DefaultTileId)
            {
                // The default follows the selection, so deleting a tile that was both selected and
                // default leaves both ids null.
                UserTiles.DefaultTileId = UserTiles.SelectedTileId;
                SetDefaultChanged();
            }

            UpdateCanProperties();
        }

        public void UpdateCanProperties()
        {
            // Adding also needs a selection, so after the selected tile is deleted no tile can be
            // added until another is selected.
            CanBeAddedNewTile = Tiles.Count <= MAX_TILES && SelectedTile != null;
        }

        public void SetDefaultChanged()
        {
            foreach (var filterTileViewModel in Tiles)
            {
                // Only the tile whose id matches DefaultTileId gets false.
                filterTileViewModel.CanBeSavedAsDefault = UserTiles.DefaultTileId == filterTileViewModel.FilterTile.Id ? false : true;
            }
        }
    }
}
