/*
 * Wraps one filter tile for editing: it mirrors the tile's name and group-by text and owns one
 * FilterConditionViewModel for each model condition. Condition changes go through the filter tile
 * manager from the default service container first, then the local Conditions collection is
 * updated, and the add/delete flags on the conditions are recomputed. Deleting the tile and
 * choosing the default tile are delegated to the parent TilesViewModel.
 */
using System.Collections.ObjectModel;
using System.Linq;
using FenlaVio.Grid.FilterControlClasses.Model;
using BranoMex.Common;
using DevExpress.Mvvm;


namespace FenlaVio.Grid.FilterControlClasses.ViewModel
{
    public class FilterTileViewModel : ViewModelBase
    {
        private readonly TilesViewModel _parentViewModel;

        public FilterTile FilterTile { get;protected set; }

        public FilterTileViewModel(TilesViewModel parentViewModel, FilterTile filterTile)
        {
            _parentViewModel = parentViewModel;
            FilterTile = filterTile;

            Name = filterTile.Name;

            CanBeDeleted = !filterTile.IsFactory;
            // A tile that is already the user's default cannot be saved as default again.
            CanBeSavedAsDefault = _parentViewModel.UserTiles.DefaultTileId == filterTile.Id ? false : true;

            GroupBy = filterTile.GroupByFilter;

            Conditions = new ObservableCollection<FilterConditionViewModel>();

            if (!filterTile.Conditions.Any())
            {
                // A tile with no conditions is given a blank "Name begins with" condition through
                // the manager before the loop below wraps the tile's conditions.
                GetFilterTileManager().AddCondition(filterTile, new FilterCondition { ColumnName = "Name", ConditionType = ConditionType.BeginsWith, GroupType = ConditionGroupType.String, Value1 = "" });
            }

            foreach (var condition in filterTile.Conditions)
            {
                Conditions.Add(new FilterConditionViewModel(this, condition));
            }

            UpdateCanConditionsCommands();
        }

        public string Name { get { return GetProperty(() => Name); } set { SetProperty(() => Name, value, UpdateNameModel); } }

        public ObservableCollection<FilterConditionViewModel> Conditions { get; set; }

        public string GroupBy { get { return GetProperty(() => GroupBy); } set { SetProperty(() => GroupBy, value, UpdateGroupByModel); } }

        public bool CanBeDeleted { get { return GetProperty(() => CanBeDeleted); } set { SetProperty(() => CanBeDeleted, value); } }
        public bool CanBeSavedAsDefault { get { return GetProperty(() => CanBeSavedAsDefault); } set { SetProperty(() => CanBeSavedAsDefault, value); } }

        private void UpdateNameModel()
        {
            // Renaming only updates the model; the manager is not notified, unlike a group-by
            // change.
            FilterTile.Name = Name;
        }

        private void UpdateGroupByModel()
        {
            FilterTile.GroupByFilter = GroupBy;
            GetFilterTileManager().SetActiveGroupChanged();
        }

        ///Comands
        public void AddNewCondition(FilterTileViewModel filterTileViewModel)
        {
            GetFilterTileManager().AddCondition(filterTileViewModel.FilterTile, new FilterCondition
            {
                ColumnName = "Name",
                ConditionType = ConditionType.BeginsWith,
                GroupType = ConditionGroupType.String,
                Value1 = ""
            });

            // Picks up the condition just added by reading the last entry of the tile's list.
            Conditions.Add(new FilterConditionViewModel(this, FilterTile.Conditions.Last()));

            UpdateCanConditionsCommands();
        }

        public void DeleteCondition(FilterTileViewModel filterTileViewModel, FilterConditionViewModel conditionViewModel)
        {
            GetFilterTileManager().DeleteCondition(filterTileViewModel.FilterTile, conditionViewModel.FilterCondition);
            // The condition is removed from the list of the tile view model passed in, while the
            // flags are recomputed on this one's list.
            filterTileViewModel.Conditions.Remove(conditionViewModel);

            UpdateCanConditionsCommands();
        }

        public void Delete()
        {
            _parentViewModel.DeleteTile(this);
        }

        public void SetAsDefaultSelected()
        {
            _parentViewModel.UserTiles.DefaultTileId = FilterTile.Id;
            // Refreshes CanBeSavedAsDefault on every tile so that only the new default has it off.
            _parentViewModel.SetDefaultChanged();
        }

        ///Helpers

        private void UpdateCanConditionsCommands()
        {
            //one element only - can add new but cannot delete
            if (Conditions.Count == 1)
            {
                // One condition: it can add but not be deleted. With two or three, every condition
                // can be deleted and only the last can add; with four or more, none can add.
                Conditions.First().CanBeAddedNewCondition = true;
                Conditions.First().CanBeDeletedCondition = false;
            }
            else
            {
                foreach (var conditionViewModel in Conditions)
                {
                    conditionViewModel.CanBeAddedNewCondition = false;
                    conditionViewModel.CanBeDeletedCondition = true;
                }

                Conditions.Last().CanBeAddedNewCondition = Conditions.Count < 4;
            }
        }

        public IFilterTileManager GetFilterTileManager()
        {
            return ServiceContainer.Default.GetService<IFilterTileManager>();
        }
    }
}
