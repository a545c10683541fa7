// Stand-ins for the DevExpress.XtraEditors.Controls item collections (DevExpress is served by no
// registry): combo box, image combo box, list box, radio group, lookup column and editor button items.
// Each tells its owner when it changes so that the editor shows the new items.
using System;
using System.Collections.ObjectModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A list that reports every change (once per BeginUpdate/EndUpdate block).</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        int updateCount;
        bool changed;

        internal event EventHandler Changed;

        public void AddRange(T[] items)
        {
            BeginUpdate();
            try { foreach (var item in items) Add(item); }
            finally { EndUpdate(); }
        }

        public virtual void BeginUpdate() => updateCount++;

        public virtual void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0 && changed) OnChanged();
        }

        protected void OnChanged()
        {
            if (updateCount > 0) { changed = true; return; }
            changed = false;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
    }

    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
        /// <summary>Adds every element of a collection (a List&lt;string&gt;, for example) as an item.</summary>
        public void AddRange(System.Collections.ICollection items)
        {
            BeginUpdate();
            try { foreach (var item in items) Add(item); }
            finally { EndUpdate(); }
        }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString() => Description;
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public void AddRange(ImageComboBoxItem[] items) => base.AddRange(items);

        /// <summary>The item whose Value equals <paramref name="value"/>, or null.</summary>
        internal ImageComboBoxItem GetItem(object value)
        {
            foreach (var item in this)
                if (item is ImageComboBoxItem i && DevExpress.Data.DataSourceHelper.ValuesEqual(i.Value, value)) return i;
            return null;
        }
    }

    public class ListBoxItemCollection : NotifyingCollection<object>
    {
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem>
    {
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, caption, 20, FormatType.None, string.Empty, true, HorzAlignment.Default) { }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
        {
            FieldName = fieldName;
            Caption = caption;
            Width = width;
            FormatType = formatType;
            FormatString = formatString;
            Visible = visible;
            Alignment = alignment;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; }
        public HorzAlignment Alignment { get; set; }
    }

    public class LookUpColumnInfoCollection : NotifyingCollection<LookUpColumnInfo>
    {
    }

    public class EditorButtonCollection : NotifyingCollection<EditorButton>
    {
        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            item.Changed += OnButtonChanged;
        }

        protected override void RemoveItem(int index)
        {
            this[index].Changed -= OnButtonChanged;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var item in this) item.Changed -= OnButtonChanged;
            base.ClearItems();
        }

        void OnButtonChanged(object sender, EventArgs e) => OnChanged();
    }
}
