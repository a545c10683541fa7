/*
 * Opens a modal details dialog for one grouped report value, listing the data set's entities whose
 * chosen property matches that value. ShowDetailsScreen builds the subtitle and gives the dialog a
 * factory that uses reflection to call the generic GetPagedScreenReportDataByComputer with the
 * data set's runtime entity type. That method filters the entity list and may order it, then wraps
 * it in a paged list screen. The screen's grid columns come from
 * GetDataByComputerGridColumnBuilders, and its rows are paged with an id-based comparer and
 * matched by CompareEntity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Dialogs;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.DataGrid;
using FenlaVio.Screens.List;
using BranoMex.Common.Extensions;
using BranoMex.Reporting;
using BranoMex.Reporting.Datasets.Infections;
using BranoMex.Reporting.Datasets.Malware;
using BranoMex.Reporting.Extensions;
using DevExpress.XtraGrid.Columns;

namespace FenlaVio.Screens.Reports
{
    public static class ReportBasicEntityExtensions
    {
        public static void ShowDetailsScreen(this IReportDataSet reportDataSet, IGuiContext guiContext, string propertyName, object value, DateTime startDateTime, DateTime endDateTime)
        {
            // The subtitle is the value's text as formatted for date grouping, followed by the
            // report's start and end in parentheses, as in value text then "(start - end)".
            var subText = string.Format(ReportExtensions.GroupValueToStringByDate(value) + "({0} - {1})",
                                        startDateTime.ToReportTitleString(),
                                        endDateTime.ToReportTitleString());
            // The dialog gets a factory rather than a ready screen, so the screen is built with
            // the dialog's own context; the using block disposes the dialog once the modal
            // ShowDialog returns.
            using (ItemDetailsDialog itemDetailsDialog = new ItemDetailsDialog(
                    context => GetPagedScreenByComputerName(reportDataSet, context, propertyName, value), guiContext, subText))
            {
                itemDetailsDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Returns one deferred column builder for each entry from GetDictioaryIndexFieldName,
        /// except the grouped property (matched case-insensitively), since every listed row already
        /// shares that value.
        /// </summary>
        private static Func<GridColumn>[] GetDataByComputerGridColumnBuilders<T>(string propertyName) where T : ReportBasicEntity
        {
            var attrList = typeof(T).GetDictioaryIndexFieldName().Where(a => !a.FieldName.Equals(propertyName, StringComparison.OrdinalIgnoreCase)).ToList();

            var columns = new Func<GridColumn>[attrList.Count];
            var i = 0;
            // Each builder captures its own r, and i is only incremented after the slot is filled,
            // so builders land in slots 0 to n-1 in list order.
            attrList.ForEach(r =>
            {
                columns[i] = () =>
                {
                    var column = new GridColumn
                    {
                        Caption = r.Title,
                        Visible = true,
                        Width = r.Width,
                        FieldName = "Item." + r.FieldName,
                        OptionsColumn = { AllowEdit = false }
                    };

                    // Only DateTime fields get the fixed day.month.year time display; fields of
                    // other types keep the grid's default formatting.
                    if (r.Type == typeof(DateTime))
                    {
                        column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                        column.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                    }
                    return column;
                };

                i++;
            });

            return columns;
        }

        private static Screen GetPagedScreenByComputerName(this IReportDataSet reportDataSet, IGuiContext context, string propertyName, object value)
        {
            // GetProperty matches public properties by exact name; if propertyName names none,
            // propertyInfo is null and the condition rejects every entity, so the screen shows an
            // empty list instead of throwing.
            var propertyInfo = reportDataSet.BasicEntityType.GetProperty(propertyName);
            Func<ReportBasicEntity, bool> whereCondition = r => (propertyInfo != null) && (propertyInfo.GetValue(r, null)).EqualsValueByDate(value);

            Func<ReportBasicEntity, object> orderByCondition = null;

            // Malware and infection rows are ordered by risk level, which assumes their entities
            // implement IInfection; rows of every other data set keep the list's own order.
            if (reportDataSet is MalwareDataSet || reportDataSet is InfectionsDataSet)
            {
                orderByCondition = r => ((IInfection)r).RiskLevel;
            }

            // The private static method is found by its name and closed over the runtime entity
            // type, so renaming it or changing its visibility makes GetMethod return null. The
            // Func<ReportBasicEntity, ...> delegates are accepted as Func<TGrid, ...> through
            // delegate contravariance.
            var result = typeof(ReportBasicEntityExtensions)
                       .GetMethod("GetPagedScreenReportDataByComputer", BindingFlags.Static | BindingFlags.NonPublic)
                       .MakeGenericMethod(reportDataSet.BasicEntityType)
                       .Invoke(null, new object[] { context, reportDataSet, propertyName, whereCondition, orderByCondition });

            return (Screen)result;
        }

        private static Screen GetPagedScreenReportDataByComputer<TGrid>(IGuiContext guiContext, IReportDataSet reportDataSet, string propertyName,
                                                                  Func<TGrid, bool> whereCondition,
                                                                  Func<TGrid, object> orderByCondition = null
                                                                 ) where TGrid : ReportBasicEntity
        {
            var columns = GetDataByComputerGridColumnBuilders<TGrid>(propertyName);

            // The loader lambda reads DataListBasicEntity again each time it runs, casts every
            // item to TGrid (an item of another type throws), then filters, optionally orders and
            // materializes the result.
            var screen = new PagedListScreen<TGrid>(guiContext, context =>
            {
                var result = ((IEnumerable)reportDataSet.DataListBasicEntity).Cast<TGrid>().Where(whereCondition);

                if (orderByCondition != null)
                {
                    result = result.OrderBy(orderByCondition);
                }

                return result.ToList();
            },
                                                         GetComparer<TGrid>(),
                                                         a => BuildDataByComputerListScreen<TGrid>(a, columns),
                                                         null,
                                                         null,
                                                         true);
            return screen;
        }

        /// <summary>
        /// ColumnAutoWidth is turned off so each column keeps the width set by its builder instead
        /// of being stretched to fit the grid.
        /// </summary>
        private static DataGridViewScreen<T> BuildDataByComputerListScreen<T>(PagingManager<T> pagingManager,
                                                                Func<GridColumn>[] columns = null
                                                               ) where T : ReportBasicEntity
        {
            return new DataGridViewScreen<T>(
                pagingManager,
                columns, ListScreen.Computer,
                null,
                CompareEntity,
                false)
                {
                    DataGridView = { OptionsView = { ColumnAutoWidth = false } }
                };

        }

        /// <summary>
        /// A multiplier of 1 gives ascending order by id; -1 would reverse it.
        /// </summary>
        private static Func<T, T, int> GetComparer<T>() where T : ReportBasicEntity
        {
            return GetEntityComparer<T>(1);
        }

        /// <summary>
        /// Two nulls or the same reference are equal, exactly one null is unequal, and all other
        /// pairs defer to the entity's Equals.
        /// </summary>
        static bool CompareEntity<T>(T entity1, T entity2) where T : ReportBasicEntity
        {
            if (ReferenceEquals(entity1, entity2))
            {
                return true;
            }
            if (entity1 == null || entity2 == null)
            {
                return false;
            }
            return entity1.Equals(entity2);
        }

        private static Func<T, T, int> GetEntityComparer<T>(int multiplier) where T : ReportBasicEntity
        {
            // For ids 3 and 7 with multiplier 1, the result is 1 * 3.CompareTo(7), which is -1, so
            // the entity with id 3 sorts first.
            Func<T, T, int> comparer = (x, y) => multiplier * x.GetId().CompareTo(y.GetId());
            return comparer;
        }
    }
}
