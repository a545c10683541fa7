/*
 * Manages a user's filter tiles. It loads them as UserTiles, adds and removes tiles and
 * conditions, saves them, and supplies the condition language service. It also exposes methods
 * that mark the active filter or group as changed, beside events that carry filter and group
 * string arguments.
 */
using System;
using FenlaVio.Grid.FilterControlClasses.Service;

namespace FenlaVio.Grid.FilterControlClasses.Model
{
    public interface IFilterTileManager
    {
        UserTiles GetTiles();
        void Save();
        void AddNewTile(FilterTile filterTile);
        void RemoveTile(FilterTile deletableTile);
        void AddCondition(FilterTile filterTile, FilterCondition filterCondition);
        void DeleteCondition(FilterTile filterTile, FilterCondition condition);
        IConditionLanguageService GetLanguageService();
        void SetActiveFilterChanged();
        void SetActiveGroupChanged();
        string GetActiveFilterString();
        string GetActiveGroupString();
        event EventHandler<FilterStringArgs> ActiveFilterChanged;
        event EventHandler<GroupStringArgs> ActiveGroupChanged;
    }
}
