/*
 * Holds the tree list's selection settings: seven boolean switches and a TreeListMultiSelectMode
 * value, each marked for serialization. Boolean setters skip unchanged values and report a change
 * through BooleanChanged under a name from the constants below. MultiSelectMode builds
 * BaseOptionChangedEventArgs with old and new values and calls OnChanged itself. Assign copies
 * every setting from another TreeListOptionsSelection inside a BeginUpdate/EndUpdate pair, and
 * SetMultiSelect lets code in the same assembly change MultiSelect with no change report at all.
 */
using System.ComponentModel;
using DevExpress.XtraTreeList.Localization;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Serializing;
namespace DevExpress.XtraTreeList {
	public class TreeListOptionsSelection : BaseTreeListOptions {
		protected internal const string EnableAppearanceFocusedRowName = "EnableAppearanceFocusedRow";
		protected internal const string EnableAppearanceFocusedCellName = "EnableAppearanceFocusedCell";
		protected internal const string InvertSelectionName = "InvertSelection";
		protected internal const string MultiSelectName = "MultiSelect";
		protected internal const string UseIndicatorForSelectionName = "UseIndicatorForSelectionName";
		protected internal const string SelectNodesOnRightClickName = "SelectNodesOnRightClick";
		protected internal const string MultiSelectModeName = "MultiSelectMode";
		protected internal const string KeepSelectedOnClickName = "KeepSelectedOnClick";
		/// <summary>
		/// Backing fields; the properties write them only after their equality check, while Assign
		/// and SetMultiSelect write them directly.
		/// </summary>
		bool invertSelection, enableAppearanceFocusedRow, enableAppearanceFocusedCell, keepSelectedOnClick, multiSelect, useIndicatorForSelection, selectNodesOnRightClick;
		TreeListMultiSelectMode multiSelectMode;
		public TreeListOptionsSelection() {
			// Chained assignments: keepSelectedOnClick and both focused appearance flags start
			// true, while inversion, multiple selection and right-click selection start false;
			// useIndicatorForSelection keeps the bool default of false, matching its DefaultValue.
			this.keepSelectedOnClick = this.enableAppearanceFocusedRow = this.enableAppearanceFocusedCell = true;
			this.invertSelection = this.multiSelect = this.selectNodesOnRightClick = false;
			// RowSelect here matches the DefaultValue attribute on MultiSelectMode.
			this.multiSelectMode = TreeListMultiSelectMode.RowSelect;
		}
		[DefaultValue(true), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("TreeListOptionsSelectionKeepSelectedOnClick")]
		public virtual bool KeepSelectedOnClick {
			get { return keepSelectedOnClick; }
			set {
				if(KeepSelectedOnClick == value)
					return;
				this.keepSelectedOnClick = value;
				BooleanChanged(KeepSelectedOnClickName, KeepSelectedOnClick);
			}
		}
		[DefaultValue(true), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("TreeListOptionsSelectionEnableAppearanceFocusedRow")]
		public virtual bool EnableAppearanceFocusedRow {
			get { return enableAppearanceFocusedRow; }
			set {
				if(EnableAppearanceFocusedRow == value)
					return;
				this.enableAppearanceFocusedRow = value;
				BooleanChanged(EnableAppearanceFocusedRowName, EnableAppearanceFocusedRow);
			}
		}
		[DefaultValue(true), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("TreeListOptionsSelectionEnableAppearanceFocusedCell")]
		public virtual bool EnableAppearanceFocusedCell {
			get { return enableAppearanceFocusedCell; }
			set {
				if(EnableAppearanceFocusedCell == value)
					return;
				this.enableAppearanceFocusedCell = value;
				BooleanChanged(EnableAppearanceFocusedCellName, EnableAppearanceFocusedCell);
			}
		}
		[DefaultValue(false), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("TreeListOptionsSelectionInvertSelection")]
		public virtual bool InvertSelection {
			get { return invertSelection; }
			set {
				if(InvertSelection == value)
					return;
				this.invertSelection = value;
				BooleanChanged(InvertSelectionName, InvertSelection);
			}
		}
		[DefaultValue(false), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("TreeListOptionsSelectionMultiSelect")]
		public virtual bool MultiSelect {
			get { return multiSelect; }
			set {
				// Unchanged values return early; for example, setting MultiSelect to false on a
				// fresh instance makes no BooleanChanged call.
				if(MultiSelect == value)
					return;
				this.multiSelect = value;
				BooleanChanged(MultiSelectName, MultiSelect);
			}
		}
		[DefaultValue(false), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("TreeListOptionsSelectionUseIndicatorForSelection")]
		public virtual bool UseIndicatorForSelection {
			get { return useIndicatorForSelection; }
			set {
				if(UseIndicatorForSelection == value)
					return;
				this.useIndicatorForSelection = value;
				BooleanChanged(UseIndicatorForSelectionName, UseIndicatorForSelection);
			}
		}
		[DefaultValue(false), XtraSerializableProperty]
		public virtual bool SelectNodesOnRightClick {
			get { return selectNodesOnRightClick; }
			set {
				if(SelectNodesOnRightClick == value)
					return;
				this.selectNodesOnRightClick = value;
				BooleanChanged(SelectNodesOnRightClickName, SelectNodesOnRightClick);
			}
		}
		[DefaultValue(TreeListMultiSelectMode.RowSelect), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("TreeListOptionsSelectionMultiSelectMode")]
		public virtual TreeListMultiSelectMode MultiSelectMode {
			get { return multiSelectMode; }
			set {
				if(MultiSelectMode == value)
					return;
				// The old enum value is boxed as object before the field changes so the event args
				// carry both; going from RowSelect to another mode reports RowSelect as the
				// previous value.
				object prevValue = multiSelectMode;
				this.multiSelectMode = value;
				OnChanged(new BaseOptionChangedEventArgs(MultiSelectModeName, prevValue, MultiSelectMode));
			}
		}
		public override void Assign(BaseOptions options) {
			// BeginUpdate opens the bracket that the finally block closes, even when options is
			// not a TreeListOptionsSelection and the method returns early.
			BeginUpdate();
			try {
				base.Assign(options);
				TreeListOptionsSelection tOptions = options as TreeListOptionsSelection;
				if(tOptions == null) return;
				// All eight settings are copied into fields directly, bypassing the setters, so no
				// per-property change is reported; useIndicatorForSelection is read from the
				// source's field, which holds the same value its getter returns.
				this.invertSelection = tOptions.InvertSelection;
				this.enableAppearanceFocusedRow = tOptions.EnableAppearanceFocusedRow;
				this.enableAppearanceFocusedCell = tOptions.EnableAppearanceFocusedCell;
				this.multiSelect = tOptions.MultiSelect;
				this.useIndicatorForSelection = tOptions.useIndicatorForSelection;
				this.selectNodesOnRightClick = tOptions.SelectNodesOnRightClick;
				this.multiSelectMode = tOptions.MultiSelectMode;
				this.keepSelectedOnClick = tOptions.KeepSelectedOnClick;
			}
			finally { EndUpdate(); }
		}
		/// <summary>
		/// Writes multiSelect without the equality check, BooleanChanged or OnChanged, so no change
		/// is reported; being internal, only code in this assembly can call it.
		/// </summary>
		internal void SetMultiSelect(bool value) {
			this.multiSelect = value;
		}
	}
}
