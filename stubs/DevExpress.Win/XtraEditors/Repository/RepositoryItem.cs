// Stand-ins for DevExpress.XtraEditors.Repository.RepositoryItem and its collection (DevExpress is served
// by no registry). A repository item holds an editor's settings: the editor's Properties, or a column's
// in-place editor in a grid, tree list or property grid (CreateEditor makes an editor that uses the
// item, GetDisplayText the text a cell shows for a value).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        int initCount;
        bool changedWhileInit, readOnly, enabled = true;
        string nullText = string.Empty;
        BorderStyles borderStyle;

        public RepositoryItem()
        {
            Appearance = CreateAppearance();
            AppearanceDisabled = CreateAppearance();
            AppearanceFocused = CreateAppearance();
            AppearanceReadOnly = CreateAppearance();
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
        }

        protected AppearanceObject CreateAppearance()
        {
            var appearance = new AppearanceObject();
            appearance.Changed += (s, e) => OnPropertiesChanged();
            return appearance;
        }

        /// <summary>The standalone editor whose Properties this is (null for an item used in a grid).</summary>
        internal BaseEdit OwnerEdit { get; set; }

        /// <summary>Raised whenever a setting that changes how the editor looks or behaves changes.</summary>
        internal event EventHandler PropertiesChanged;

        protected internal void OnPropertiesChanged()
        {
            if (initCount > 0) { changedWhileInit = true; return; }
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        public virtual void BeginInit() => initCount++;

        public virtual void EndInit()
        {
            if (initCount > 0 && --initCount == 0 && changedWhileInit)
            {
                changedWhileInit = false;
                OnPropertiesChanged();
            }
        }

        protected bool IsLoading => initCount > 0;

        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceDisabled { get; }
        public AppearanceObject AppearanceFocused { get; }
        public AppearanceObject AppearanceReadOnly { get; }
        public FormatInfo DisplayFormat { get; }
        public FormatInfo EditFormat { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public bool Enabled { get => enabled; set { enabled = value; OnPropertiesChanged(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public string NullText { get => nullText; set { nullText = value ?? string.Empty; OnPropertiesChanged(); } }
        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; OnPropertiesChanged(); } }

        public event CustomDisplayTextEventHandler CustomDisplayText;

        /// <summary>A new editor of this item's kind that uses this item as its Properties (for in-place editing).</summary>
        public BaseEdit CreateEditor()
        {
            var editor = CreateEditorInstance();
            editor.SetProperties(this);
            return editor;
        }

        protected internal virtual BaseEdit CreateEditorInstance() => new BaseEdit();

        /// <summary>What a container draws a cell of this item with.</summary>
        public virtual ViewInfo.BaseEditViewInfo CreateViewInfo() => new ViewInfo.BaseEditViewInfo(this);

        /// <summary>The text shown for <paramref name="editValue"/> when the editor is not being edited.</summary>
        public string GetDisplayText(object editValue) => GetDisplayText(DisplayFormat, editValue);

        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            var text = IsNullValue(editValue) ? NullText : FormatValue(format, editValue);
            if (CustomDisplayText == null) return text;
            var e = new CustomDisplayTextEventArgs(editValue, text);
            CustomDisplayText(OwnerEdit ?? (object)this, e);
            return e.DisplayText;
        }

        /// <summary>The text of a non-null value before CustomDisplayText; editors with items or lists override it.</summary>
        protected internal virtual string FormatValue(FormatInfo format, object editValue) => format.GetDisplayText(editValue);

        protected internal virtual bool IsNullValue(object editValue) => editValue == null || editValue is DBNull;
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (var item in items) Add(item);
        }
    }
}
