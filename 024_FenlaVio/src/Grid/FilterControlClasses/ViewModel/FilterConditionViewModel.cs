/*
 * Wraps one filter condition of a tile for editing. Each bindable property mirrors a field of the
 * FilterCondition model, and its change callback writes the new value back into the model and, for
 * all fields but the group type, tells the filter tile manager that the active filter changed. The
 * constructor copies the model's fields into the properties while an initialization flag is set,
 * so those callbacks do nothing during loading. Add and delete requests go to the parent tile view
 * model, which owns the condition list, and the static helpers look up condition types and column
 * metadata for the editors.
 */
using System;
using System.Collections.Generic;
using FenlaVio.Grid.FilterControlClasses.Model;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using DevExpress.Mvvm;

namespace FenlaVio.Grid.FilterControlClasses.ViewModel
{
    public class FilterConditionViewModel : ViewModelBase
    {
        private readonly FilterTileViewModel _parentViewModel;
        public FilterCondition FilterCondition { get; protected set; }
        /// <summary>
        /// True only while the constructor copies the model; each Update...Model callback returns
        /// early while it is set, so loading neither rewrites the model nor raises an active-filter
        /// change.
        /// </summary>
        private readonly bool _initialization;

        public FilterConditionViewModel(FilterTileViewModel parentViewModel, FilterCondition filterCondition)
        {
            _initialization = true;

            _parentViewModel = parentViewModel;
            FilterCondition = filterCondition;

            ColumnName = filterCondition.ColumnName;
            GroupType = filterCondition.GroupType;
            ConditionType = filterCondition.ConditionType;
            Value1 = filterCondition.Value1;
            Value2 = filterCondition.Value2;
            Date1 = filterCondition.Date1;
            Date2 = filterCondition.Date2;
            OccuredType = filterCondition.OccuredType;
            EnumValue = filterCondition.EnumValue;

            _initialization = false;
        }

        /// <summary>
        /// The callback handed to SetProperty is what pushes an edited value into the model, so a
        /// property set without it would change only the view model.
        /// </summary>
        public string ColumnName { get { return GetProperty(() => ColumnName); } set { SetProperty(() => ColumnName, value, UpdateColumnNameModel); } }
        public ConditionGroupType GroupType { get { return GetProperty(() => GroupType); } set { SetProperty(() => GroupType, value, UpdateGroupTypeModel); } }
        public ConditionType ConditionType { get { return GetProperty(() => ConditionType); } set { SetProperty(() => ConditionType, value, UpdateConditionTypeModel); } }

        public string Value1 { get { return GetProperty(() => Value1); } set { SetProperty(() => Value1, value, UpdateValue1Model); } }
        public string Value2 { get { return GetProperty(() => Value2); } set { SetProperty(() => Value2, value, UpdateValue2Model); } }

        public DateTime Date1 { get { return GetProperty(() => Date1); } set { SetProperty(() => Date1, value, UpdateDate1Model); } }
        public DateTime Date2 { get { return GetProperty(() => Date2); } set { SetProperty(() => Date2, value, UpdateDate2Model); } }

        public ConditionOccuredType OccuredType { get { return GetProperty(() => OccuredType); } set { SetProperty(() => OccuredType, value, UpdateConditionOccuredTypeModel); } }

        public object EnumValue { get { return GetProperty(() => EnumValue); } set { SetProperty(() => EnumValue, value, UpdateEnumValueModel); } }

        /// <summary>
        /// Neither flag has a callback or a model field; the parent tile view model sets both from
        /// the number of conditions it holds.
        /// </summary>
        public bool CanBeDeletedCondition { get { return GetProperty(() => CanBeDeletedCondition); } set { SetProperty(() => CanBeDeletedCondition, value); } }

        public bool CanBeAddedNewCondition { get { return GetProperty(() => CanBeAddedNewCondition); } set { SetProperty(() => CanBeAddedNewCondition, value); } }

        private void UpdateColumnNameModel()
        {
            if (_initialization)
                return;

            FilterCondition.ColumnName = ColumnName;
            // The manager is fetched from the default service container through the parent on
            // every change rather than kept here.
            _parentViewModel.GetFilterTileManager().SetActiveFilterChanged();
        }

        private void UpdateGroupTypeModel()
        {
            if (_initialization)
                return;

            // Unlike the other fields, a group type change updates the model but does not signal
            // the manager.
            FilterCondition.GroupType = GroupType;
        }

        private void UpdateConditionTypeModel()
        {
            if (_initialization)
                return;

            FilterCondition.ConditionType = ConditionType;
            _parentViewModel.GetFilterTileManager().SetActiveFilterChanged();
        }

        private void UpdateValue1Model()
        {
            if (_initialization)
                return;

            FilterCondition.Value1 = Value1;
            _parentViewModel.GetFilterTileManager().SetActiveFilterChanged();
        }

        private void UpdateValue2Model()
        {
            if (_initialization)
                return;

            FilterCondition.Value2 = Value2;
            _parentViewModel.GetFilterTileManager().SetActiveFilterChanged();
        }

        private void UpdateDate1Model()
        {
            if (_initialization)
                return;

            FilterCondition.Date1 = Date1;
            _parentViewModel.GetFilterTileManager().SetActiveFilterChanged();
        }

        private void UpdateDate2Model()
        {
            if (_initialization)
                return;

            FilterCondition.Date2 = Date2;
            _parentViewModel.GetFilterTileManager().SetActiveFilterChanged();
        }

        private void UpdateConditionOccuredTypeModel()
        {
            if (_initialization)
                return;

            FilterCondition.OccuredType = OccuredType;
            _parentViewModel.GetFilterTileManager().SetActiveFilterChanged();
        }

        private void UpdateEnumValueModel()
        {
            if (_initialization)
                return;

            FilterCondition.EnumValue = EnumValue;
            _parentViewModel.GetFilterTileManager().SetActiveFilterChanged();
        }

        // Commands
        public void AddNewCondition()
        {
            // The parent passes itself as the target tile, so the new condition is appended to the
            // tile this condition belongs to.
            _parentViewModel.AddNewCondition(_parentViewModel);
        }

        /// <summary>
        /// Removes the condition view model passed in, which need not be this one, from the
        /// parent's list and its model from the tile.
        /// </summary>
        public void DeleteCondition(FilterConditionViewModel conditionViewModel)
        {
            _parentViewModel.DeleteCondition(_parentViewModel, conditionViewModel);
        }

        // Helpers

        public static List<ConditionType> GetAvailableConditions(ConditionGroupType conditionGroupType)
        {
            // The allowed condition types depend on the group type, as decided by FilterCondition.
            return FilterCondition.GetAvailableConditions(conditionGroupType);
        }

        public static string[] GetVisibleColumnNames()
        {
            // Column names are read from the GridComputer type, excluding those listed in
            // GridComputer.HiddenColumns.
            return typeof(GridComputer).GetVisibleColumnNames(GridComputer.HiddenColumns);
        }

        public static ConditionGroupType GetConditionGroupType(string columnName)
        {
            return typeof(GridComputer).GetConditionGroupType(columnName);
        }

        public static Type GetEnumType(string columnName)
        {
            return typeof(GridComputer).GetEnumType(columnName);
        }
    }
}
