// Stand-ins for the DevExpress.XtraEditors.Repository items of editors with a dropdown (DevExpress is
// served by no registry): combo box and image combo box items, lookup data source and members, popup
// container control, date/time limits and formats, spin limits and image editor settings, with the
// popup events (QueryPopUp, Popup, CloseUp, QueryDisplayText, QueryResultValue …) they raise.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase()
        {
            AppearanceDropDown = CreateAppearance();
        }

        protected override void CreateDefaultButton() => Buttons.Add(new EditorButton(ButtonPredefines.Combo));

        public AppearanceObject AppearanceDropDown { get; }
        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public bool PopupSizeable { get; set; } = true;
        public Size PopupFormMinSize { get; set; }

        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;

        internal void RaiseQueryPopUp(object sender, CancelEventArgs e) => QueryPopUp?.Invoke(sender, e);
        internal void RaisePopup(object sender) => Popup?.Invoke(sender, EventArgs.Empty);
        internal void RaiseCloseUp(object sender, CloseUpEventArgs e) => CloseUp?.Invoke(sender, e);
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items = CreateItems();
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        protected virtual ComboBoxItemCollection CreateItems() => new ComboBoxItemCollection();

        public ComboBoxItemCollection Items { get; }
        public bool AutoComplete { get; set; } = true;
        public int DropDownRows { get; set; } = 7;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler<ListBoxDrawItemEventArgs> DrawItem;
        public event PopupAllowClickEventHandler PopupAllowClick;

        internal bool HasDrawItem => DrawItem != null;
        internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
        internal void RaiseDrawItem(object sender, ListBoxDrawItemEventArgs e) => DrawItem?.Invoke(sender, e);
        internal void RaisePopupAllowClick(object sender, PopupAllowClickEventArgs e) => PopupAllowClick?.Invoke(sender, e);

        /// <summary>The position of the item that stands for <paramref name="value"/>, or -1.</summary>
        internal virtual int IndexOfValue(object value)
        {
            for (var i = 0; i < Items.Count; i++) if (DataSourceHelper.ValuesEqual(Items[i], value)) return i;
            return -1;
        }

        /// <summary>The edit value that choosing item <paramref name="index"/> gives.</summary>
        internal virtual object ValueOfItem(int index) => Items[index];

        protected internal override BaseEdit CreateEditorInstance() => new ComboBoxEdit();
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        protected override ComboBoxItemCollection CreateItems() => new ImageComboBoxItemCollection();

        public new ImageComboBoxItemCollection Items => (ImageComboBoxItemCollection)base.Items;
        public ImageCollection SmallImages { get; set; }

        internal override int IndexOfValue(object value)
        {
            var item = Items.GetItem(value);
            return item == null ? -1 : Items.IndexOf(item);
        }

        internal override object ValueOfItem(int index) => (Items[index] as ImageComboBoxItem)?.Value ?? Items[index];

        internal Image ImageOf(object value)
        {
            var item = Items.GetItem(value);
            return item == null || SmallImages == null ? null : SmallImages.Images[item.ImageIndex];
        }

        protected internal override string FormatValue(FormatInfo format, object editValue) =>
            Items.GetItem(editValue)?.Description ?? base.FormatValue(format, editValue);

        protected internal override BaseEdit CreateEditorInstance() => new ImageComboBoxEdit();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = string.Empty, valueMember = string.Empty;

        public RepositoryItemLookUpEdit()
        {
            AppearanceDropDownHeader = CreateAppearance();
            Columns.Changed += (s, e) => OnPropertiesChanged();
            NullText = "[EditValue is null]";
        }

        public AppearanceObject AppearanceDropDownHeader { get; }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public object DataSource { get => dataSource; set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? string.Empty; OnPropertiesChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? string.Empty; OnPropertiesChanged(); } }
        /// <summary>The member the value is read from when ValueMember is not set.</summary>
        public string KeyMember { get; set; } = string.Empty;
        public int DropDownRows { get; set; } = 7;
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;

        internal IList Rows => DataSourceHelper.GetList(DataSource);

        string EffectiveDisplayMember
        {
            get
            {
                if (DisplayMember.Length > 0) return DisplayMember;
                foreach (var column in Columns) if (column.Visible) return column.FieldName;
                return string.Empty;
            }
        }

        /// <summary>ValueMember, else KeyMember, else the field of the first (key) column of Columns; with none
        /// of them the whole row is the value.</summary>
        string EffectiveValueMember
        {
            get
            {
                if (ValueMember.Length > 0) return ValueMember;
                if (KeyMember.Length > 0) return KeyMember;
                foreach (var column in Columns) return column.FieldName ?? string.Empty;
                return string.Empty;
            }
        }

        internal object ValueOf(object row) => DataSourceHelper.GetValue(row, EffectiveValueMember);
        internal string DisplayTextOf(object row) => Convert.ToString(DataSourceHelper.GetValue(row, EffectiveDisplayMember), CultureInfo.CurrentCulture);

        internal int IndexOfValue(object value)
        {
            var rows = Rows;
            for (var i = 0; i < rows.Count; i++) if (DataSourceHelper.ValuesEqual(ValueOf(rows[i]), value)) return i;
            return -1;
        }

        /// <summary>The value of the first row whose display text is <paramref name="displayText"/>, or null.</summary>
        public object GetKeyValueByDisplayText(string displayText)
        {
            foreach (var row in Rows) if (DisplayTextOf(row) == displayText) return ValueOf(row);
            return null;
        }

        protected internal override string FormatValue(FormatInfo format, object editValue)
        {
            var index = IndexOfValue(editValue);
            return index >= 0 ? DisplayTextOf(Rows[index]) : base.FormatValue(format, editValue);
        }

        /// <summary>A focused lookup shows the row's display text too, not the raw value.</summary>
        internal override string GetEditText(object editValue) => IsNullValue(editValue) ? string.Empty : FormatValue(EditFormat, editValue);

        protected internal override BaseEdit CreateEditorInstance() => new LookUpEdit();
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public Size PopupFormSize { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool ShowPopupCloseButton { get; set; } = true;

        public event QueryDisplayTextEventHandler QueryDisplayText;
        public event QueryResultValueEventHandler QueryResultValue;

        internal object RaiseQueryResultValue(object sender, object value)
        {
            var e = new QueryResultValueEventArgs(value);
            QueryResultValue?.Invoke(sender, e);
            return e.Value;
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            var text = base.GetDisplayText(format, editValue);
            if (QueryDisplayText == null) return text;
            var e = new QueryDisplayTextEventArgs(editValue, text);
            QueryDisplayText(OwnerEdit ?? (object)this, e);
            return e.DisplayText;
        }

        protected internal override BaseEdit CreateEditorInstance() => new PopupContainerEdit();
    }

    public enum CalendarView { Default, Classic }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            DisplayFormat.FormatType = FormatType.DateTime;
            DisplayFormat.FormatString = "d";
            EditFormat.FormatType = FormatType.DateTime;
            EditFormat.FormatString = "d";
            CalendarTimeProperties.Mask.EditMask = "T";
        }

        public DefaultBoolean CalendarTimeEditing { get; set; } = DefaultBoolean.Default;
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public CalendarView CalendarView { get; set; }
        public DefaultBoolean VistaDisplayMode { get; set; } = DefaultBoolean.Default;
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MinValue;
        /// <summary>The value that counts as "no date" (shown as NullText).</summary>
        public object NullDate { get; set; } = DateTime.MinValue;

        protected internal override bool IsNullValue(object editValue) => base.IsNullValue(editValue) || Equals(editValue, NullDate);

        internal override object ParseEditText(string text, object oldValue)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out var date) ? date : oldValue;
        }

        protected internal override BaseEdit CreateEditorInstance() => new DateEdit();
    }

    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
        protected override void CreateDefaultButton() => Buttons.Add(new EditorButton(ButtonPredefines.SpinUp));
    }

    public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        public RepositoryItemSpinEdit()
        {
            Mask.MaskType = MaskType.Numeric;
            Mask.EditMask = "N00";
        }

        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1;

        /// <summary>Whether fractions may be entered (the mask then allows two decimals).</summary>
        public bool IsFloatValue
        {
            get => Mask.NumericDecimals > 0;
            set => Mask.EditMask = value ? "n2" : "N00";
        }

        /// <summary>The value kept within MinValue..MaxValue (no limits while both are 0).</summary>
        internal decimal Clamp(decimal value) =>
            MinValue == 0 && MaxValue == 0 ? value : Math.Min(Math.Max(value, MinValue), MaxValue > MinValue ? MaxValue : decimal.MaxValue);

        internal override object ParseEditText(string text, object oldValue)
        {
            var value = base.ParseEditText(text, oldValue ?? 0m);
            return value is decimal d ? Clamp(d) : value;
        }

        protected internal override BaseEdit CreateEditorInstance() => new SpinEdit();
    }

    public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        public RepositoryItemTimeEdit()
        {
            Mask.MaskType = MaskType.DateTime;
            Mask.EditMask = "T";
        }

        /// <summary>The format the time is shown and typed in: DisplayFormat when set, else the mask.</summary>
        internal string TimeFormat(bool editing)
        {
            var format = editing ? EditFormat : DisplayFormat;
            return format.FormatType != FormatType.None && !string.IsNullOrEmpty(format.FormatString) ? format.FormatString : Mask.DateTimeFormat("T");
        }

        protected internal override string FormatValue(FormatInfo format, object editValue) =>
            editValue is DateTime time ? time.ToString(TimeFormat(false), CultureInfo.CurrentCulture) : base.FormatValue(format, editValue);

        internal override string GetEditText(object editValue) =>
            editValue is DateTime time ? time.ToString(TimeFormat(true), CultureInfo.CurrentCulture) : base.GetEditText(editValue);

        internal override object ParseEditText(string text, object oldValue)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            var date = oldValue is DateTime old ? old.Date : DateTime.Today;
            if (DateTime.TryParseExact(text.Trim(), TimeFormat(true), CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out var parsed)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out parsed))
                return parsed.Date == DateTime.MinValue.Date ? date + parsed.TimeOfDay : parsed;
            return oldValue;
        }

        protected internal override BaseEdit CreateEditorInstance() => new TimeEdit();
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        protected override void CreateDefaultButton() { }

        public string Caption { get; set; } = string.Empty;
        public bool SingleClick { get; set; }

        public event OpenLinkEventHandler OpenLink;

        internal void RaiseOpenLink(object sender, OpenLinkEventArgs e) => OpenLink?.Invoke(sender, e);

        protected internal override string FormatValue(FormatInfo format, object editValue) =>
            Caption.Length > 0 ? Caption : base.FormatValue(format, editValue);

        protected internal override BaseEdit CreateEditorInstance() => new HyperLinkEdit();
    }

    public class RepositoryItemImageEdit : RepositoryItemPopupBase
    {
        public PictureStoreMode PictureStoreMode { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public bool ShowMenu { get; set; } = true;

        protected internal override string FormatValue(FormatInfo format, object editValue) => editValue is Image ? string.Empty : base.FormatValue(format, editValue);

        protected internal override BaseEdit CreateEditorInstance() => new ImageEdit();
    }
}
