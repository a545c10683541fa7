// Stand-in for DevExpress.XtraVerticalGrid.PropertyGridControl (DevExpress is served by no registry): a
// vertical grid whose rows are the browsable properties of SelectedObject (TypeDescriptor, so attributes
// such as DisplayName, Description, Category, Browsable and ReadOnly apply), grouped under category rows
// unless ShowRootCategories is off, in declaration or alphabetical order (PropertySort); properties whose
// type converter offers sub-properties get child rows. Values are read from and written to the object.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class PropertyGridControl : VGridControlBase
    {
        const int MaxDepth = 5;
        object selectedObject;
        readonly Dictionary<Type, RepositoryItem> defaultEditors = new Dictionary<Type, RepositoryItem>();

        public PropertyGridControl()
        {
            OptionsBehavior.Changed += OnOptionsChanged;
            OptionsView.Changed += OnOptionsChanged;
        }

        public PGridOptionsBehavior OptionsBehavior { get; } = new PGridOptionsBehavior();
        public PGridOptionsView OptionsView { get; } = new PGridOptionsView();

        protected override bool OptionsResizeValues => OptionsBehavior.ResizeRowValues;
        protected override bool OptionsShowVertLines => OptionsView.ShowVertLines;
        protected override bool OptionsShowHorzLines => OptionsView.ShowHorzLines;
        protected override bool OptionsShowFocusedFrame => OptionsView.ShowFocusedFrame;

        void OnOptionsChanged(object sender, BaseOptionChangedEventArgs e)
        {
            if (e.Name == nameof(PGridOptionsBehavior.PropertySort) || e.Name == nameof(PGridOptionsView.ShowRootCategories)) RetrieveFields();
            else OnRowsChanged();
        }

        /// <summary>The object whose properties the grid shows and edits.</summary>
        public object SelectedObject
        {
            get => selectedObject;
            set
            {
                if (selectedObject == value) return;
                CloseEditor();
                if (ActiveEditor != null) HideEditor();
                selectedObject = value;
                RetrieveFields();
            }
        }

        /// <summary>Builds the rows for SelectedObject again, keeping the focus on the same field if it is still there.</summary>
        public void RetrieveFields()
        {
            var focusedField = FocusedRow?.Properties.FieldName;
            var expanded = new HashSet<string>();
            RowsIterator.DoOperation(new CollectExpanded(expanded));
            Rows.Clear();
            if (selectedObject != null)
            {
                var properties = GetProperties(selectedObject);
                if (OptionsView.ShowRootCategories)
                    foreach (var group in properties.GroupBy(p => p.Category ?? "Misc"))
                    {
                        var category = new CategoryRow(group.Key) { };
                        category.Properties.FieldName = "category:" + group.Key;
                        foreach (var property in group) category.ChildRows.Add(CreateRow(property, selectedObject, string.Empty, 0));
                        Rows.Add(category);
                    }
                else
                    foreach (var property in properties) Rows.Add(CreateRow(property, selectedObject, string.Empty, 0));
            }
            RowsIterator.DoOperation(new RestoreExpanded(expanded));
            OnRowsChanged();
            BaseRow focus = null;
            if (focusedField != null) focus = Rows[focusedField];
            if (focus == null && Rows.Count > 0) focus = Rows[0];
            if (FocusedRow != focus) FocusedRow = focus;
        }

        IEnumerable<PropertyDescriptor> GetProperties(object component)
        {
            var properties = TypeDescriptor.GetProperties(component, new Attribute[] { BrowsableAttribute.Yes }).Cast<PropertyDescriptor>();
            if (OptionsBehavior.PropertySort == PropertySort.Alphabetical) properties = properties.OrderBy(p => p.DisplayName, StringComparer.CurrentCulture);
            return properties.ToList();
        }

        EditorRow CreateRow(PropertyDescriptor property, object owner, string prefix, int depth)
        {
            var row = new EditorRow(prefix + property.Name) { Descriptor = property };
            row.Properties.Caption = property.DisplayName;
            row.Properties.ReadOnly = property.IsReadOnly;
            if (depth < MaxDepth && property.Converter != null && property.Converter.GetPropertiesSupported())
            {
                object value = null;
                try { value = owner == null ? null : property.GetValue(owner); }
                catch (Exception ex) when (!(ex is OutOfMemoryException)) { }
                if (value != null)
                {
                    var children = property.Converter.GetProperties(null, value, new Attribute[] { BrowsableAttribute.Yes });
                    if (children != null)
                        foreach (PropertyDescriptor child in children) row.ChildRows.Add(CreateRow(child, value, row.Properties.FieldName + ".", depth + 1));
                }
            }
            return row;
        }

        sealed class CollectExpanded : RowOperation
        {
            readonly HashSet<string> fields;
            public CollectExpanded(HashSet<string> fields) { this.fields = fields; }
            public override void Execute(BaseRow row) { if (row.Expanded && row.HasChildren) fields.Add(row.Properties.FieldName); }
        }

        sealed class RestoreExpanded : RowOperation
        {
            readonly HashSet<string> fields;
            public RestoreExpanded(HashSet<string> fields) { this.fields = fields; }
            public override void Execute(BaseRow row) { if (fields.Contains(row.Properties.FieldName)) row.SetExpandedCore(true); }
        }

        /// <summary>The property a row shows, or null for a category row.</summary>
        public PropertyDescriptor GetPropertyDescriptor(BaseRow row) => row?.Descriptor;

        /// <summary>The object that owns a row's property: the selected object, or the value of the parent row.</summary>
        object GetOwner(BaseRow row)
        {
            var parent = row.ParentRow;
            while (parent is CategoryRow) parent = parent.ParentRow;
            return parent == null ? selectedObject : GetRowValue(parent);
        }

        protected internal override object GetRowValue(BaseRow row)
        {
            if (row?.Descriptor == null) return null;
            var owner = GetOwner(row);
            if (owner == null) return null;
            try { return row.Descriptor.GetValue(owner); }
            catch (Exception ex) when (!(ex is OutOfMemoryException)) { return null; }
        }

        protected internal override void SetRowValueCore(BaseRow row, object value)
        {
            var property = row?.Descriptor;
            var owner = row == null ? null : GetOwner(row);
            if (property == null || owner == null) return;
            property.SetValue(owner, ConvertValue(property, value));
            // A changed part of a struct value has to be written back into its parent.
            if (owner.GetType().IsValueType && row.ParentRow is EditorRow parent && parent.Descriptor != null) SetRowValueCore(parent, owner);
        }

        static object ConvertValue(PropertyDescriptor property, object value)
        {
            if (value == null || value is DBNull) return null;
            var type = property.PropertyType;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value)) return value;
            if (value is string text && text.Length == 0 && (Nullable.GetUnderlyingType(type) != null || !type.IsValueType)) return null;
            var converter = property.Converter;
            if (converter != null && converter.CanConvertFrom(value.GetType())) return converter.ConvertFrom(null, CultureInfo.CurrentCulture, value);
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }

        protected internal override bool IsRowReadOnly(BaseRow row) => row.Properties.ReadOnly || (row.Descriptor?.IsReadOnly ?? false);

        /// <summary>A check box for bool values, a list of the values for enums, a text box otherwise.</summary>
        protected internal override RepositoryItem GetDefaultRowEdit(BaseRow row)
        {
            var type = row.Descriptor?.PropertyType ?? typeof(string);
            type = Nullable.GetUnderlyingType(type) ?? type;
            // Every type other than bool and enums gets a text box in this stub, while DevExpress
            // picks editors for more types, such as a date editor for DateTime.
            if (type != typeof(bool) && !type.IsEnum) type = typeof(string);
            if (!defaultEditors.TryGetValue(type, out var item))
            {
                if (type == typeof(bool)) item = new RepositoryItemCheckEdit();
                else if (type.IsEnum)
                {
                    var combo = new RepositoryItemComboBox { TextEditStyle = TextEditStyles.DisableTextEditor };
                    foreach (var value in Enum.GetValues(type)) combo.Items.Add(value);
                    item = combo;
                }
                else item = new RepositoryItemTextEdit();
                defaultEditors[type] = item;
            }
            return item;
        }

        /// <summary>Without a RowEdit the value is shown as its type converter writes it.</summary>
        protected internal override string GetDefaultDisplayText(BaseRow row, object value, RepositoryItem item)
        {
            if (value == null || row.Descriptor?.Converter == null || item is RepositoryItemCheckEdit) return base.GetDefaultDisplayText(row, value, item);
            try { return row.Descriptor.Converter.ConvertToString(null, CultureInfo.CurrentCulture, value); }
            catch (Exception ex) when (!(ex is OutOfMemoryException)) { return Convert.ToString(value, CultureInfo.CurrentCulture); }
        }
    }
}
