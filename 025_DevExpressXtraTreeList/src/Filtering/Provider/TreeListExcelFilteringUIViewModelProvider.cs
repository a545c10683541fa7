/*
 * Connects a TreeList's columns to the Excel-style filter popup's view-model logic in the base
 * provider. The constructor registers two factories over the tree list's column collection: one
 * picks per-column filter options from the metric's type and attributes, the other supplies
 * captions, display text and edit masks. Columns are looked up by field-name path. Criteria come
 * in from the tree list's ActiveFilter through ApplyColumnFilter and go back through
 * OnFilterCriteriaChanged, which replaces the column's entry. Summary requests go to a data
 * controller created on first use, whose items ask the tree list for their values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering.Internal;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils.Filtering;
using FilterType = DevExpress.Utils.Filtering.Internal.FilterType;
using DevExpress.Utils.Filtering.Internal;
using DevExpress.Data.Utils;

namespace DevExpress.XtraTreeList.Filtering.Provider {
	public class TreeListExcelFilteringUIViewModelProvider : SpecificExcelFilteringUIViewModelProvider {
		private readonly TreeList treeList;
		/// <summary>
		/// Created by the first GetDataController call and returned by every later call.
		/// </summary>
		private SummaryDataController summaryController;

		public TreeListExcelFilteringUIViewModelProvider(TreeList treeList) {
			this.treeList = treeList;
			// Both factories are registered here, before any Initialize or GetAttributes call can
			// look them up.
			RegisterService(CreateCustomUIFiltersOptionsFactory());
			RegisterService(CreateDisplayTextServiceFactory());
		}
		#region CreateProvider
		protected TreeListColumnCollection Columns {
			get { return treeList.Columns; }
		}
		/// <summary>
		/// Virtual and called from the constructor, so an override runs before a derived class's
		/// constructor body has set any of its own fields.
		/// </summary>
		protected virtual ICustomUIFiltersOptionsFactory CreateCustomUIFiltersOptionsFactory() {
			return new TreeListColumnCustomUIFiltersOptionsFactory(Columns);
		}
		protected virtual IDisplayTextServiceFactory CreateDisplayTextServiceFactory() {
			return new TreeListDisplayTextServiceFactory(Columns);
		}
		#endregion
		#region TreeListMethods
		/// <summary>
		/// Wraps the column in a TreeListFilterColumnInfo so the base Initialize sees only the
		/// IFilterColumnInfo view of it.
		/// </summary>
		internal void Initialize(TreeListColumn column, FilterPopupExcelDataEventArgs dataArgs) {
			Initialize(CreateFilterColumnInfo(column), dataArgs);
		}
		/// <summary>
		/// Pushes the column's active criteria into the view model and reports through valuesFilter
		/// whether the Values tab should be used. valuesFilter is true when the criteria cannot be
		/// shown as a filter (NotSuited), or when it was applied or empty and the column's default
		/// tab resolves to Values.
		/// </summary>
		internal bool ApplyColumnFilter(TreeListColumn column, out bool valuesFilter) {
			// A column with no ActiveFilter entry gives null criteria, which SetFilterCriteria can
			// report as CriteriaEmpty.
			var filter = treeList.ActiveFilter[column] != null ? treeList.ActiveFilter[column].Filter.FilterCriteria : null;
			// The criteria is stored under the field name of the column that
			// GetColumnFieldNameSort returns, which may be a different column from the one passed
			// in.
			TreeListColumn columnSort = this.treeList.GetColumnFieldNameSort(column);
			var result = SetFilterCriteria(columnSort.FieldName, filter);
			valuesFilter = result == SetFilterCriteriaResult.NotSuited || 
			               ((result == SetFilterCriteriaResult.Applied || result == SetFilterCriteriaResult.CriteriaEmpty) && CheckDefaultTabForColumn(columnSort));
			// The return value is true except when the criteria was empty, and then it equals
			// valuesFilter. For example, no filter and a default tab of Filters gives false and
			// false, while no filter and a default tab of Values gives true and true.
			if(result == SetFilterCriteriaResult.CriteriaEmpty) {
				return valuesFilter;
			}
			return true;
		}
		/// <summary>
		/// With Automatic, the Values tab is chosen only when the column's default criteria cannot
		/// be shown as a filter. Any other setting counts as Values only if it is Values itself.
		/// </summary>
		bool CheckDefaultTabForColumn(TreeListColumn column) {
			ExcelFilterDefaultTab defaultTab = column.OptionsFilter.PopupExcelFilterDefaultTab;
			if(defaultTab == ExcelFilterDefaultTab.Automatic) {
				return GetDefaultCriteriaResultForColumn(column.FieldName) == SetFilterCriteriaResult.NotSuited;
			}
			return defaultTab == ExcelFilterDefaultTab.Values;
		}
		internal void CheckUserOptions(TreeListColumn column, FilterPopupExcelEventArgs showArgs) {
			// The lambda lets FilterPopupExcelEventArgs.Ensure apply the popup event's settings to
			// each options object the base class checks.
			CheckUserOptions(column.FieldName, opt => FilterPopupExcelEventArgs.Ensure(showArgs, opt));
		}
		internal ICustomUIFilterValue GetCustomUIFilterValue(TreeListColumn column) {
			return GetCustomUIFilterValue(column.FieldName);
		}
		#endregion
		/// <summary>
		/// Yields one attribute set per column, in collection order and keyed by field name. The
		/// factory is fetched only when enumeration starts, since this is an iterator.
		/// </summary>
		protected override sealed IEnumerable<IEndUserFilteringMetricAttributes> GetAttributes() {
			var factory = GetService<IEndUserFilteringMetricAttributesFactory>();
			foreach(TreeListColumn column in Columns) {
				yield return factory.Create(column.FieldName, column.ColumnType, column.ColumnFilterAnnotationAttributes);
			}
		}
		/// <summary>
		/// The path is mapped to a column and then to the column GetParentColumnFieldNameSort
		/// returns, and that column's entry is the one replaced.
		/// </summary>
		protected override void OnFilterCriteriaChanged(string path, Func<CriteriaOperator> getCriteria) {
			TreeListColumn column = treeList.GetParentColumnFieldNameSort(Columns[path]);
			// The old entry is removed before getCriteria runs, so a null result leaves the column
			// unfiltered rather than keeping its previous filter.
			treeList.ActiveFilter.Remove(column);
			CriteriaOperator criteria = getCriteria();
			if(!ReferenceEquals(null, criteria))
				treeList.ActiveFilter.Add(column, new TreeListColumnFilterInfo(criteria));
		}
		/// <summary>
		/// Exposes tree list columns and summaries through ISummaryDataController. Column info
		/// comes from treeList.Data.Columns by field name.
		/// </summary>
		sealed class SummaryDataController : ISummaryDataController {
			private readonly TreeList treeList;
			private readonly SummaryItemsCollection summaryItems;
			public SummaryDataController(TreeList treeList) {
				this.treeList = treeList;
				summaryItems = new SummaryItemsCollection(treeList);
			}
			public IDataColumnInfo GetColumn(string fieldName) {
				return treeList.Data.Columns[fieldName];
			}
			public ISummaryItemsCollection Summary {
				get { return summaryItems; }
			}
			sealed class SummaryItemsCollection : SummaryItemCollection, ISummaryItemsCollection, IEnumerable<SummaryItem> {
				private readonly TreeList treeList;
				/// <summary>
				/// The base receives null and a delegate that does nothing when invoked.
				/// </summary>
				public SummaryItemsCollection(TreeList treeList) : base(null, (s, e) => { }) {
					this.treeList = treeList;
				}
				/// <summary>
				/// Only items whose Tag is an ICustomUIFilterSummaryItem get a value. The tag's
				/// Column names the tree list column, and the value comes from GetSummaryValueEx
				/// with the item's summary type and argument. Other items keep their current
				/// SummaryValue.
				/// </summary>
				protected override void RequestSummaryValue(SummaryItem item) {
					var tag = (item != null ? item.Tag : null) as ICustomUIFilterSummaryItem;
					if(tag == null)
						return;
					TreeListColumn column = treeList.Columns[tag.Column];
					item.SummaryValue = treeList.GetSummaryValueEx(column, item.SummaryTypeEx, item.SummaryArgument);
				}
				/// <summary>
				/// The item carries the tag, and RequestSummaryValue later uses that tag to find
				/// the column whose summary it computes.
				/// </summary>
				SummaryItem ISummaryItemsCollection.Add(IDataColumnInfo column, SummaryItemTypeEx type, decimal argument, ICustomUIFilterSummaryItem tag) {
					SummaryItem item = new SummaryItem {
						SummaryTypeEx = type,
						SummaryArgument = argument,
						Tag = tag
					};
					Add(item);
					return item;
				}
				/// <summary>
				/// Gives a typed enumeration over InnerList, casting each stored entry to
				/// SummaryItem.
				/// </summary>
				IEnumerator<SummaryItem> IEnumerable<SummaryItem>.GetEnumerator() {
					foreach(SummaryItem summaryItem in InnerList)
						yield return summaryItem;
				}
				/// <summary>
				/// These explicit members forward the interface's batching calls to the
				/// collection's own BeginUpdate, CancelUpdate and EndUpdate.
				/// </summary>
				void ISummaryItemsCollection.BeginUpdate() {
					base.BeginUpdate();
				}
				void ISummaryItemsCollection.CancelUpdate() {
					base.CancelUpdate();
				}
				void ISummaryItemsCollection.EndUpdate() {
					base.EndUpdate();
				}
			}
		}
		#region Summary
		protected override object GetDataController() {
			if(summaryController == null) {
				summaryController = new SummaryDataController(treeList);
			}
			return summaryController;
		}
		#endregion
		/// <summary>
		/// The popup's value list is whatever the tree list returns for the column at this path.
		/// </summary>
		protected override object[] GetFilterPopupValuesCore(string path) {
			TreeListColumn column = Columns[path];
			return treeList.GetFilterPopupValues(column);
		}
		protected override void UnsubscribeColumnFilterChanged() {
			treeList.ColumnFilterChanged -= View_ColumnFilterChanged;
		}
		protected override IFilterColumnInfo CreateFilterColumnInfo(string path) {
			return CreateFilterColumnInfo(Columns[path]);
		}
		/// <summary>
		/// Both the path overload and Initialize create column info through this virtual hook.
		/// </summary>
		protected internal virtual IFilterColumnInfo CreateFilterColumnInfo(TreeListColumn column) {
			return new TreeListFilterColumnInfo(column);
		}
		sealed class TreeListColumnCustomUIFiltersOptionsFactory : ICustomUIFiltersOptionsFactory {
			private readonly TreeListColumnCollection columns;
			public TreeListColumnCustomUIFiltersOptionsFactory(TreeListColumnCollection columns) {
				this.columns = columns;
			}
			/// <summary>
			/// The checks run in order, and the first match wins. TimeSpan and TimeSpan? get time
			/// options, and string gets text options. Range attributes that are not numeric get
			/// date options, and enum-choice attributes get enum options. Lookup attributes on
			/// TimeSpan or DateTime types get time or date options, and everything else gets the
			/// default options. For example, a DateTime? column whose range attributes have
			/// IsNumericRange false gets date options.
			/// </summary>
			ICustomUIFiltersOptions ICustomUIFiltersOptionsFactory.Create(IEndUserFilteringMetric metric) {
				TreeListColumn column = columns[metric.Path];
				if(metric.Type == typeof(TimeSpan) || metric.Type == typeof(TimeSpan?))
					return new TreeListTimeColumnCustomUIFiltersOptions(column);
				if(metric.Type == typeof(string))
					return new TreeListTextColumnCustomUIFiltersOptions(column);
				IRangeMetricAttributes rangeMetric = metric.Attributes as IRangeMetricAttributes;
				if(rangeMetric != null && !rangeMetric.IsNumericRange)
					return new TreeListDateColumnCustomUIFiltersOptions(column);
				IEnumChoiceMetricAttributes enumMetric = metric.Attributes as IEnumChoiceMetricAttributes;
				if(enumMetric != null)
					return new TreeListEnumColumnCustomUIFiltersOptions(column);
				ILookupMetricAttributes lookupMetric = metric.Attributes as ILookupMetricAttributes;
				if(lookupMetric != null) {
					if(metric.Type == typeof(TimeSpan) || metric.Type == typeof(TimeSpan?))
						return new TreeListTimeColumnCustomUIFiltersOptions(column);
					if(metric.Type == typeof(DateTime) || metric.Type == typeof(DateTime?))
						return new TreeListDateColumnCustomUIFiltersOptions(column);
				}
				return new TreeListColumnDefaultUIFiltersOptions(column);
			}
			/// <summary>
			/// Each Show* flag follows ExcelFilterOptions.Default and is true when that global
			/// setting is unset.
			/// </summary>
			abstract class TreeListColumnCustomUIFiltersOptionsBase : ICustomUIFiltersOptions {
				protected readonly TreeListColumn column;
				protected TreeListColumnCustomUIFiltersOptionsBase(TreeListColumn column) {
					this.column = column;
				}
				public virtual bool AllowFilters => true;
				public virtual bool FilterByDisplayText { get { return column.TreeList.IsFilterByDisplayText(column); } }
				/// <summary>
				/// Only an explicit False on the column turns immediate update off. Default counts
				/// as on.
				/// </summary>
				public virtual bool ImmediateUpdate { get { return column.OptionsFilter.ImmediateUpdatePopupExcelFilter != DefaultBoolean.False; } }
				public virtual bool ShowComparisons { get { return DefaultOptions.ShowComparisons ?? true; } }
				public virtual bool ShowAggregates { get { return DefaultOptions.ShowAggregates ?? true; } }
				public virtual bool ShowSequences { get { return DefaultOptions.ShowSequences ?? true; } }
				public virtual bool ShowNulls { get { return DefaultOptions.ShowNulls ?? true; } }

				public virtual bool ShowBlanks {
					get {
						// A column's True or False overrides the global ShowBlanks setting, which
						// applies only when the column is left at Default.
						if(column.OptionsFilter.ShowBlanksFilterItems == DefaultBoolean.Default)
							return DefaultOptions.ShowBlanks ?? true;
						return column.OptionsFilter.ShowBlanksFilterItems == DefaultBoolean.True;
					}
				}
				public virtual bool ShowCustomFilters { get { return DefaultOptions.ShowCustomFilters ?? true; } }
				public virtual bool ShowUserDefinedFilters { get { return DefaultOptions.ShowPredefinedFilters ?? true; } }
				public abstract CustomUIFilterType DefaultFilterType { get; }
				protected static ExcelFilterOptions DefaultOptions {
					get { return ExcelFilterOptions.Default; }
				}
			}
			sealed class TreeListDateColumnCustomUIFiltersOptions : TreeListColumnCustomUIFiltersOptionsBase {
				public TreeListDateColumnCustomUIFiltersOptions(TreeListColumn column) : base(column) {
				}
				public sealed override CustomUIFilterType DefaultFilterType { get { return DefaultOptions.DefaultDateFilterType ?? CustomUIFilterType.DateEquals; } }
				public sealed override bool ImmediateUpdate { get { return base.ImmediateUpdate; } }
				/// <summary>
				/// Date columns show null items only when the column's ShowEmptyDateFilter option
				/// is set, ignoring the global ShowNulls.
				/// </summary>
				public sealed override bool ShowNulls { get { return column.OptionsFilter.ShowEmptyDateFilter; } }
			}
			sealed class TreeListTimeColumnCustomUIFiltersOptions : TreeListColumnCustomUIFiltersOptionsBase {
				public TreeListTimeColumnCustomUIFiltersOptions(TreeListColumn column) : base(column) {
				}
				public sealed override CustomUIFilterType DefaultFilterType {
					get { return DefaultOptions.DefaultTimeFilterType ?? CustomUIFilterType.Number; }
				}
			}
			sealed class TreeListTextColumnCustomUIFiltersOptions : TreeListColumnCustomUIFiltersOptionsBase {
				public TreeListTextColumnCustomUIFiltersOptions(TreeListColumn column) : base(column) {
				}
				public sealed override CustomUIFilterType DefaultFilterType {
					get { return DefaultOptions.DefaultTextFilterType ?? CustomUIFilterType.String; }
				}
				public sealed override bool ShowComparisons {
					get {
						// At Default, comparisons follow the global ShowComparisons, then
						// ShowComparisonsForText, and are off if both are unset. Otherwise only
						// AllFilters turns them on.
						ExcelFilterTextFilters textFilter = column.OptionsFilter.PopupExcelFilterTextFilters;
						if(textFilter == ExcelFilterTextFilters.Default) {
							return DefaultOptions.ShowComparisons ?? (DefaultOptions.ShowComparisonsForText ?? false);
						}
						return textFilter == ExcelFilterTextFilters.AllFilters;
					}
				}
			}
			sealed class TreeListEnumColumnCustomUIFiltersOptions : TreeListColumnCustomUIFiltersOptionsBase {
				public TreeListEnumColumnCustomUIFiltersOptions(TreeListColumn column) : base(column) {
				}
				public sealed override CustomUIFilterType DefaultFilterType { get { return DefaultOptions.DefaultFilterType ?? CustomUIFilterType.Number; } }
				/// <summary>
				/// Enum columns allow filters only when the column's enum-filter option is set to
				/// something other than Default.
				/// </summary>
				public sealed override bool AllowFilters { get { return column.OptionsFilter.PopupExcelFilterEnumFilters != ExcelFilterEnumFilters.Default; } }
				public sealed override bool ShowComparisons {
					get {
						// Same fallback as for text columns, but through ShowComparisonsForEnums.
						ExcelFilterEnumFilters enumFilter = column.OptionsFilter.PopupExcelFilterEnumFilters;
						if(enumFilter == ExcelFilterEnumFilters.Default) {
							return DefaultOptions.ShowComparisons ?? (DefaultOptions.ShowComparisonsForEnums ?? false);
						}
						return enumFilter == ExcelFilterEnumFilters.AllFilters;
					}
				}
			}
			sealed class TreeListColumnDefaultUIFiltersOptions : TreeListColumnCustomUIFiltersOptionsBase {
				public TreeListColumnDefaultUIFiltersOptions(TreeListColumn column) : base(column) {
				}
				public sealed override CustomUIFilterType DefaultFilterType { get { return DefaultOptions.DefaultFilterType ?? CustomUIFilterType.Number; } }
			}
		}
		sealed class TreeListDisplayTextServiceFactory : IDisplayTextServiceFactory {
			private readonly TreeListColumnCollection columns;
			public TreeListDisplayTextServiceFactory(TreeListColumnCollection columns) {
				this.columns = columns;
			}
			/// <summary>
			/// A new display-text service is built for each path request and bound to the column at
			/// that path.
			/// </summary>
			IDisplayTextService IDisplayTextServiceFactory.Create(string path) {
				return new GridColumnDisplayTextService(columns.TreeList, columns[path]);
			}
			sealed class GridColumnDisplayTextService : IDisplayTextService {
				private readonly TreeList treeList;
				private readonly TreeListColumn column;

				public GridColumnDisplayTextService(TreeList treeList, TreeListColumn column) {
					this.treeList = treeList;
					this.column = column;
				}
				string IDisplayTextService.GetCaption() {
					return column.GetCaption();
				}
				string IDisplayTextService.GetDescription() {
					return column.GetDescription();
				}
				string IDisplayTextService.GetDisplayText(object value) {
					return treeList.GetFilterDisplayTextByColumn(column, value);
				}
				/// <summary>
				/// Returns the editor's mask only when the column filters by value and its edit
				/// view info holds a RepositoryItemTextEdit whose mask type is not None. Every
				/// other case gives MaskType.None and an empty string. The view info is disposed
				/// when the using block exits.
				/// </summary>
				string IDisplayTextService.GetEditMask(out int maskType) {
					using(BaseEditViewInfo vi = treeList.CreateColumnEditViewInfo(column)) {
						bool filterMode = (treeList.GetColumnFilterMode(column) == ColumnFilterMode.Value);
						if(vi != null)
							if(filterMode && vi.Item != null) {
								RepositoryItemTextEdit edit = vi.Item as RepositoryItemTextEdit;
								if(edit != null) {
									if(edit.Mask.MaskType != MaskType.None) {
										maskType = (int)edit.Mask.MaskType;
										return edit.Mask.EditMask;
									}
								}
							}
					}
					maskType = (int)MaskType.None;
					return string.Empty;
				}
			}
		}
		sealed class TreeListFilterColumnInfo : IFilterColumnInfo {
			private readonly TreeListColumn column;
			public TreeListFilterColumnInfo(TreeListColumn column) {
				this.column = column;
			}
			string IFilterColumnInfo.FieldName { get { return column.FieldName; } }
			Type IFilterColumnInfo.ColumnType { get { return column.ColumnType; } }
			AnnotationAttributes IFilterColumnInfo.ColumnFilterAnnotationAttributes {
				get { return column.ColumnFilterAnnotationAttributes; }
			}
			/// <summary>
			/// Custom when the tree list filters this column by display text, otherwise Standard.
			/// </summary>
			FilterType IFilterColumnInfo.FilterType {
				get {
					bool isFilterByDisplayText = column.TreeList.IsFilterByDisplayText(column);
					if(!isFilterByDisplayText)
						return FilterType.Standard;
					return FilterType.Custom;
				}
			}
			/// <summary>
			/// Range columns take the values-tab filter type from the column's DateTime or numeric
			/// option, according to the isDateTime flag from IsRange. Columns that are not ranges
			/// are Unbound.
			/// </summary>
			FilterValuesType IFilterColumnInfo.FilterValuesType {
				get {
					bool isDateTime;
					if(ExcelFilteringUIViewModelProvider.IsRange(column.ColumnType, column.ColumnAnnotationAttributes, out isDateTime)) {
						return isDateTime ? column.OptionsFilter.PopupExcelFilterDateTimeValuesTabFilterType : column.OptionsFilter.PopupExcelFilterNumericValuesTabFilterType;
					}
					return FilterValuesType.Unbound;
				}
			}
		}
	}
}
