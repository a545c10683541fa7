// Stand-ins for DevExpress.XtraEditors.Repository.RepositoryItemTextEdit/ButtonEdit/MemoEdit (DevExpress
// is served by no registry): the settings of text editors (mask, password char, formats, prompt) and
// of editors with buttons (buttons, ButtonClick, text editing style).
using System;
using System.Drawing;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        char passwordChar;
        int maxLength;
        string nullValuePrompt = string.Empty;

        public MaskProperties Mask { get; } = new MaskProperties();
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnPropertiesChanged(); } }
        public int MaxLength { get => maxLength; set { maxLength = value; OnPropertiesChanged(); } }
        public string NullValuePrompt { get => nullValuePrompt; set { nullValuePrompt = value ?? string.Empty; OnPropertiesChanged(); } }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool UseReadOnlyAppearance { get; set; } = true;
        public bool ValidateOnEnterKey { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public ContextItemImageOptions ContextImageOptions { get; } = new ContextItemImageOptions();
        public Image ContextImage { get => ContextImageOptions.Image; set => ContextImageOptions.Image = value; }

        /// <summary>Whether the user can type into the editor.</summary>
        public virtual bool Editable => !ReadOnly;

        protected internal override BaseEdit CreateEditorInstance() => new TextEdit();

        public override ViewInfo.BaseEditViewInfo CreateViewInfo() => new ViewInfo.TextEditViewInfo(this);

        protected internal override string FormatValue(FormatInfo format, object editValue)
        {
            if (Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Mask.EditMask) && Mask.MaskType != MaskType.RegEx && editValue is IFormattable f)
                return f.ToString(Mask.EditMask, CultureInfo.CurrentCulture);
            return base.FormatValue(format, editValue);
        }

        /// <summary>The text shown while the value is being edited.</summary>
        internal virtual string GetEditText(object editValue) => IsNullValue(editValue) ? string.Empty : EditFormat.GetDisplayText(editValue);

        /// <summary>Turns typed text into an edit value, keeping the type of a numeric <paramref name="oldValue"/>.</summary>
        internal virtual object ParseEditText(string text, object oldValue)
        {
            var numeric = Mask.MaskType == MaskType.Numeric || IsNumber(oldValue) || EditFormat.FormatType == FormatType.Numeric;
            if (!numeric) return text;
            if (string.IsNullOrWhiteSpace(text)) return null;
            if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var number)) return text;
            return IsNumber(oldValue) ? Convert.ChangeType(number, oldValue.GetType(), CultureInfo.CurrentCulture) : number;
        }

        internal static bool IsNumber(object value) =>
            value is int || value is long || value is short || value is byte || value is uint || value is ulong || value is ushort ||
            value is decimal || value is double || value is float;
    }

    public class ContextItemImageOptions
    {
        public Image Image { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        EditorButton[] defaultButtons;

        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            CreateDefaultButton();
            defaultButtons = new EditorButton[Buttons.Count];
            Buttons.CopyTo(defaultButtons, 0);
            Buttons.Changed += (s, e) => OnPropertiesChanged();
        }

        /// <summary>The buttons a new item starts with; buttons that designer code adds replace them.</summary>
        protected virtual void CreateDefaultButton() => Buttons.Add(new EditorButton());

        public EditorButtonCollection Buttons { get; }
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }
        public override bool Editable => base.Editable && TextEditStyle == TextEditStyles.Standard;

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);

        public override void BeginInit()
        {
            if (!IsLoading && defaultButtons.Length > 0) Buttons.Changed += DropDefaultButtons;
            base.BeginInit();
        }

        public override void EndInit()
        {
            Buttons.Changed -= DropDefaultButtons;
            base.EndInit();
        }

        void DropDefaultButtons(object sender, EventArgs e)
        {
            Buttons.Changed -= DropDefaultButtons;
            var defaults = defaultButtons;
            defaultButtons = new EditorButton[0];
            foreach (var button in defaults) Buttons.Remove(button);
        }

        protected internal override BaseEdit CreateEditorInstance() => new ButtonEdit();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        protected internal override BaseEdit CreateEditorInstance() => new MemoEdit();
    }
}
