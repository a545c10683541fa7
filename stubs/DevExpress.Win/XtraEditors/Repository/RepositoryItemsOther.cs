// Stand-ins for the DevExpress.XtraEditors.Repository items of check boxes, radio groups, pictures and
// progress bars (DevExpress is served by no registry).
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = string.Empty;
        CheckStyles checkStyle;
        HorzAlignment glyphAlignment;

        public string Caption { get => caption; set { caption = value ?? string.Empty; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get => checkStyle; set { checkStyle = value; OnPropertiesChanged(); } }
        /// <summary>Where the check box stands: Near (default) left of the caption, Far right of it, Center alone.</summary>
        public HorzAlignment GlyphAlignment { get => glyphAlignment; set { glyphAlignment = value; OnPropertiesChanged(); } }
        /// <summary>Check edits with the same index (≥ 0) in one parent act as one radio group.</summary>
        public int RadioGroupIndex { get; set; } = -1;
        public bool AutoWidth { get; set; }

        protected internal override string FormatValue(FormatInfo format, object editValue) => editValue is bool b ? (b ? "Checked" : "Unchecked") : base.FormatValue(format, editValue);

        protected internal override BaseEdit CreateEditorInstance() => new CheckEdit();
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;

        public RepositoryItemRadioGroup()
        {
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        /// <summary>Columns the items are arranged in; 0 chooses a row or a column by the editor's shape.</summary>
        public int Columns { get => columns; set { columns = value; OnPropertiesChanged(); } }

        protected internal override string FormatValue(FormatInfo format, object editValue)
        {
            foreach (var item in Items) if (Data.DataSourceHelper.ValuesEqual(item.Value, editValue)) return item.Description;
            return base.FormatValue(format, editValue);
        }

        protected internal override BaseEdit CreateEditorInstance() => new RadioGroup();
    }

    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        ContentAlignment pictureAlignment = ContentAlignment.MiddleCenter;

        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnPropertiesChanged(); } }
        public ContentAlignment PictureAlignment { get => pictureAlignment; set { pictureAlignment = value; OnPropertiesChanged(); } }
        public bool ShowMenu { get; set; } = true;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public double ZoomAccelerationFactor { get; set; } = 1;

        protected internal override string FormatValue(FormatInfo format, object editValue) => editValue is Image ? string.Empty : base.FormatValue(format, editValue);

        protected internal override BaseEdit CreateEditorInstance() => new PictureEdit();
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int minimum, maximum = 100;

        public int Minimum { get => minimum; set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get => maximum; set { maximum = value; OnPropertiesChanged(); } }

        protected internal override BaseEdit CreateEditorInstance() => new ProgressBarControl();
    }
}
