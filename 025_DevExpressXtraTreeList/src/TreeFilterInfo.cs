/*
 * Holds one column's filter for a tree list and serializes it with the column's name instead of
 * the column object. A deserialized instance keeps only that name until RestoreColumn finds the
 * column in a collection; Filter changes are reported to the attached TreeFilter, if any.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils.Design;
using DevExpress.Utils.Serializing;
using DevExpress.XtraTreeList.Columns;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
namespace DevExpress.XtraTreeList {
	[Serializable, TypeConverter(typeof(BinaryTypeConverter))]
	public class TreeFilterInfo : ISerializable { 
		[NonSerialized]
		internal TreeFilter treeFilter;
		[NonSerialized]
		TreeListColumn column;
		[NonSerialized]
		TreeListColumnFilterInfo filter;
		[NonSerialized]
		string columnName;
		public TreeFilterInfo(TreeListColumn column, TreeListColumnFilterInfo filter) {
			this.column = column;
			this.filter = filter;
		}
		protected internal void Reset() { treeFilter = null; }
		[Browsable(false)]
		public bool IsEmpty { get { return column == null || filter.Type == ColumnFilterType.None; } }
		protected TreeFilter TreeFilter { get { return treeFilter;}}
		public TreeListColumn Column { get { return column; } }
		void SetColumn(TreeListColumn column) { this.column = column; }
		public TreeListColumnFilterInfo Filter {
			get { return filter; }
			set {
				// Null and values equal to Empty become the shared Empty instance, so clearing an
				// already empty filter raises no notification.
				if(value == null || value.Equals(TreeListColumnFilterInfo.Empty))
					value = TreeListColumnFilterInfo.Empty;
				if(Filter == value || Filter.Equals(value)) return;
				this.filter = value;
				OnFilterChanged();
			}
		}
		protected void OnFilterChanged() {
			if(this.TreeFilter != null) 
				this.TreeFilter.OnFilterChanged(this);
		}
		internal bool RestoreColumn(TreeListColumnCollection columns) {			
			// A successful restore clears the name, so calling this again returns false.
			if (columnName == null || columnName == string.Empty || columns == null) return false;
			TreeListColumn col = columns.ColumnByName(columnName);
			if (col != null) {
				columnName = string.Empty;
				SetColumn(col);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Fields are filled by entry name; entries with other names are ignored.
		/// </summary>
		internal TreeFilterInfo(SerializationInfo si, StreamingContext context) :this(null, null) {
			SerializationInfoEnumerator enumerator = si.GetEnumerator(); 
			while(enumerator.MoveNext()) {
				SerializationEntry entry = enumerator.Current;
				switch(entry.Name){
					case "Filter":
						filter = (TreeListColumnFilterInfo)entry.Value;
						break;
					case "Column":
						column = null;
						columnName = (string)entry.Value;
						break;
				}
			}
		}
		[SecurityCritical]
		void ISerializable.GetObjectData(SerializationInfo si, StreamingContext context) {
			si.AddValue("Filter", Filter);
			// Writing the pending name keeps the column reference when an unrestored instance is
			// serialized again.
			si.AddValue("Column", Column == null ? columnName : Column.Name);
			si.AssemblyName = this.GetType().Assembly.GetName().Name;
		}
	}
}
