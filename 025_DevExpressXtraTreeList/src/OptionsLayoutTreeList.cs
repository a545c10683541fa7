/*
 * Holds four boolean switches that govern saving and restoring a tree list layout, each marked for
 * serialization with a default equal to its constructor value. Every setter ignores a value equal
 * to the current one; otherwise it stores the value and raises OnChanged with the property name,
 * the old value and the new value. Assign copies all four from another instance straight into the
 * fields, so copying raises none of these per-property notifications.
 */
using System.ComponentModel;
using DevExpress.XtraTreeList.Localization;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Serializing;
using DevExpress.Utils;
namespace DevExpress.XtraTreeList {
	public class OptionsLayoutTreeList : OptionsLayoutBase {
		bool addNewColumns, removeOldColumns, storeAppearance, storeAllOptions;
		/// <summary>
		/// Starting values; keep them equal to each property's DefaultValue attribute, otherwise a
		/// fresh instance reports values that differ from its declared defaults.
		/// </summary>
		public OptionsLayoutTreeList() {
			addNewColumns = true;
			removeOldColumns = false;
			storeAppearance = false; 
			storeAllOptions = false;
		}
		[DefaultValue(true), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("OptionsLayoutTreeListAddNewColumns")]
		public bool AddNewColumns {
			get { return addNewColumns; }
			set {
				// Assigning the value already held returns here, so OnChanged fires only on a real
				// change.
				if(AddNewColumns == value)
					return;
				// The old value is captured before the field is written so the event args carry
				// both; setting AddNewColumns from true to false reports true as previous and
				// false as new.
				bool prevValue = AddNewColumns;
				this.addNewColumns = value;
				OnChanged(new BaseOptionChangedEventArgs("AddNewColumns", prevValue, AddNewColumns));
			}
		}
		[DefaultValue(false), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("OptionsLayoutTreeListRemoveOldColumns")]
		public bool RemoveOldColumns {
			get { return removeOldColumns; }
			set {
				if(RemoveOldColumns == value)
					return;
				bool prevValue = RemoveOldColumns;
				this.removeOldColumns = value;
				OnChanged(new BaseOptionChangedEventArgs("RemoveOldColumns", prevValue, RemoveOldColumns));
			}
		}
		[DefaultValue(false), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("OptionsLayoutTreeListStoreAppearance")]
		public bool StoreAppearance {
			get { return storeAppearance; }
			set {
				if(StoreAppearance == value)
					return;
				bool prevValue = StoreAppearance;
				this.storeAppearance = value;
				OnChanged(new BaseOptionChangedEventArgs("StoreAppearance", prevValue, StoreAppearance));
			}
		}
		[DefaultValue(false), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("OptionsLayoutTreeListStoreAllOptions")]
		public bool StoreAllOptions {
			get { return storeAllOptions; }
			set {
				if(StoreAllOptions == value)
					return;
				bool prevValue = StoreAllOptions;
				this.storeAllOptions = value;
				OnChanged(new BaseOptionChangedEventArgs("StoreAllOptions", prevValue, StoreAllOptions));
			}
		}
		public override void Assign(BaseOptions options) {
			base.Assign(options);
			// The base part is copied first; when options is not an OptionsLayoutTreeList the
			// method stops after that and the four fields keep their current values.
			OptionsLayoutTreeList tloOptions = options as OptionsLayoutTreeList;
			if(tloOptions == null) return;
			this.addNewColumns = tloOptions.AddNewColumns;
			this.removeOldColumns = tloOptions.RemoveOldColumns;
			this.storeAppearance = tloOptions.StoreAppearance;
			this.storeAllOptions = tloOptions.StoreAllOptions;
		}
	}
}
