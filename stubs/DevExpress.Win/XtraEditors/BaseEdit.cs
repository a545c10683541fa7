// Stand-ins for DevExpress.XtraEditors.BaseEdit and TextEdit/MemoEdit (DevExpress is served by no
// registry). An editor keeps its value in EditValue (raising EditValueChanging/EditValueChanged, so
// WinForms binding on "EditValue" works), takes its settings from Properties (a RepositoryItem, possibly
// shared with a grid column), draws its border and applies Properties.Appearance* for its state.
// TextEdit edits through an inner TextBox: it shows the display text (DisplayFormat, NullText,
// CustomDisplayText) and while focused the edit text, parses what is typed (keeping a numeric value
// numeric) and enforces the mask.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// An editor stores its value and routes each change through SetEditValue, which skips equal
    /// values, lets EditValueChanging cancel or replace the new value, and refreshes the display
    /// before raising EditValueChanged; its settings come from a RepositoryItem whose
    /// PropertiesChanged event re-applies appearance, display and layout. A cancelled Validating
    /// becomes an InvalidValue event whose ExceptionMode decides whether the error is shown through
    /// one static WinForms ErrorProvider, dropped, or thrown as a WarningException. TextEdit
    /// mirrors the value into a borderless inner TextBox: typed text is parsed back into the value,
    /// the typing flag keeps UpdateDisplay from overwriting that text, and the settingText flag
    /// keeps text set by code from being parsed again; key presses the mask rejects are swallowed.
    /// MemoEdit only makes that box multiline.
    /// </summary>
    public class BaseEdit : BaseControl
    {
        static ErrorProvider errorProvider;
        RepositoryItem properties;
        object editValue;
        string errorText;

        public BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, true);
            SetProperties(CreateRepositoryItem());
            properties.OwnerEdit = this;
        }

        protected internal virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();

        public RepositoryItem Properties => properties;

        /// <summary>Makes the editor use <paramref name="item"/> (its own or a column's repository item).</summary>
        internal void SetProperties(RepositoryItem item)
        {
            if (properties != null) properties.PropertiesChanged -= OnPropertiesChanged;
            properties = item;
            properties.PropertiesChanged += OnPropertiesChanged;
            OnPropertiesChanged();
        }

        void OnPropertiesChanged(object sender, EventArgs e) => OnPropertiesChanged();

        protected internal virtual void OnPropertiesChanged()
        {
            OnStyleChanged();
            UpdateDisplay();
            PerformLayout();
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event InvalidValueExceptionEventHandler InvalidValue;

        public virtual object EditValue
        {
            get => editValue;
            set => SetEditValue(value);
        }

        /// <summary>Sets the value unless EditValueChanging cancels; returns whether it changed.</summary>
        protected internal bool SetEditValue(object value)
        {
            if (Equals(editValue, value)) return false;
            var changing = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, changing);
            if (changing.Cancel)
            {
                UpdateDisplay();
                return false;
            }
            editValue = changing.NewValue;
            OnEditValueChanged();
            return true;
        }

        protected virtual void OnEditValueChanged()
        {
            UpdateDisplay();
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows the current value (text, check mark, image …).</summary>
        protected internal virtual void UpdateDisplay() => Invalidate();

        /// <summary>The error shown beside the editor (set when validation fails).</summary>
        internal string ErrorText
        {
            get => errorText;
            set
            {
                errorText = value;
                if (errorProvider == null && string.IsNullOrEmpty(value)) return;
                (errorProvider ?? (errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink })).SetError(this, value ?? string.Empty);
            }
        }

        /// <summary>Runs Validating/Validated as if focus left the editor; false when the value was rejected.</summary>
        public bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (e.Cancel) return false;
            OnValidated(EventArgs.Empty);
            return true;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!e.Cancel)
            {
                ErrorText = null;
                return;
            }
            var args = new InvalidValueExceptionEventArgs(string.IsNullOrEmpty(ErrorText) ? "Invalid Value" : ErrorText, EditValue);
            InvalidValue?.Invoke(this, args);
            switch (args.ExceptionMode)
            {
                case ExceptionMode.DisplayError: ErrorText = args.ErrorText; break;
                case ExceptionMode.Ignore: e.Cancel = false; ErrorText = null; break;
                case ExceptionMode.ThrowException: throw new WarningException(args.ErrorText);
            }
        }

        /// <summary>The background an editor has when no appearance sets one (Color.Empty: the parent's).</summary>
        protected virtual Color EditorBackColor => SystemColors.Window;

        protected virtual bool UseReadOnlyAppearance => true;

        /// <summary>Properties.Appearance for the current state over Properties.Appearance and the style controller's.</summary>
        internal AppearanceObject ViewAppearance
        {
            get
            {
                var p = Properties;
                var state = !Enabled ? p.AppearanceDisabled : p.ReadOnly && UseReadOnlyAppearance ? p.AppearanceReadOnly : ContainsFocus ? p.AppearanceFocused : null;
                return AppearanceObject.Combine(state, p.Appearance, StyleAppearance);
            }
        }

        protected internal override void OnStyleChanged()
        {
            if (properties == null) return;
            ViewAppearance.ApplyTo(this, EditorBackColor);
            foreach (Control inner in Controls)
            {
                if (BackColor.A == 255) inner.BackColor = BackColor;
                inner.ForeColor = ForeColor;
            }
            base.OnStyleChanged();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            OnStyleChanged();
            UpdateDisplay();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            OnStyleChanged();
            UpdateDisplay();
        }

        protected virtual bool HasBorder => Properties.BorderStyle != BorderStyles.NoBorder;

        /// <summary>The client area inside the border.</summary>
        protected Rectangle ContentBounds => HasBorder ? Rectangle.Inflate(ClientRectangle, -1, -1) : ClientRectangle;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (HasBorder) DrawBorder(e.Graphics, ClientRectangle, BorderStyles.Simple, ViewAppearance.Options.UseBorderColor ? ViewAppearance.BorderColor : Color.Empty);
        }

        /// <summary>Puts a WinForms control inside the editor and passes its keyboard and mouse input on as the editor's.</summary>
        internal void HostInner(Control inner)
        {
            Controls.Add(inner);
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(Translate(inner, e));
            inner.MouseUp += (s, e) => OnMouseUp(Translate(inner, e));
        }

        static MouseEventArgs Translate(Control inner, MouseEventArgs e) =>
            new MouseEventArgs(e.Button, e.Clicks, e.X + inner.Left, e.Y + inner.Top, e.Delta);

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            foreach (Control inner in Controls)
                if (inner.Visible && inner.CanFocus) { inner.Focus(); break; }
        }
    }

    public class TextEdit : BaseEdit
    {
        readonly TextBox maskBox = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None };
        bool typing, settingText;

        public TextEdit()
        {
            HostInner(maskBox);
            maskBox.TextChanged += OnMaskBoxTextChanged;
            maskBox.KeyPress += OnMaskBoxKeyPress;
            maskBox.KeyDown += OnMaskBoxKeyDown;
            UpdateDisplay();
        }

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        protected internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();

        /// <summary>The inner TextBox that takes the typed text.</summary>
        internal TextBox MaskBox => maskBox;

        protected override bool UseReadOnlyAppearance => Properties.UseReadOnlyAppearance;

        public override string Text
        {
            get => maskBox.Text;
            set => EditValue = Properties.ParseEditText(value, EditValue);
        }

        void OnMaskBoxTextChanged(object sender, EventArgs e)
        {
            if (settingText) return;
            typing = true;
            try { SetEditValue(Properties.ParseEditText(maskBox.Text, EditValue)); }
            finally { typing = false; }
            OnTextChanged(EventArgs.Empty);
        }

        void OnMaskBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.Handled || char.IsControl(e.KeyChar)) return;
            var text = maskBox.Text.Remove(maskBox.SelectionStart, maskBox.SelectionLength).Insert(maskBox.SelectionStart, e.KeyChar.ToString());
            if (Properties.Mask.Accepts(text)) return;
            e.Handled = true;
            if (Properties.Mask.BeepOnError) SystemSounds.Beep.Play();
        }

        void OnMaskBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && Properties.ValidateOnEnterKey) DoValidate();
        }

        /// <summary>The text the box shows: the edit text while focused, else the display text.</summary>
        protected virtual string GetShownText() =>
            maskBox.Focused ? Properties.GetEditText(EditValue) : Properties.GetDisplayText(EditValue);

        protected internal override void UpdateDisplay()
        {
            if (maskBox == null) return;
            maskBox.ReadOnly = !Properties.Editable;
            maskBox.PasswordChar = Properties.PasswordChar;
            maskBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            if (!typing)
            {
                var text = GetShownText() ?? string.Empty;
                if (maskBox.Text != text)
                {
                    settingText = true;
                    try { maskBox.Text = text; }
                    finally { settingText = false; }
                    OnTextChanged(EventArgs.Empty);
                }
            }
            base.UpdateDisplay();
        }

        /// <summary>Where the text goes: the content area less the space buttons take.</summary>
        protected virtual Rectangle TextBounds => Rectangle.Inflate(ContentBounds, -2, 0);

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var bounds = TextBounds;
            if (maskBox.Multiline)
                maskBox.Bounds = Rectangle.Inflate(bounds, 0, -1);
            else
            {
                var height = Math.Min(maskBox.PreferredHeight, bounds.Height);
                maskBox.Bounds = new Rectangle(bounds.X, bounds.Y + (bounds.Height - height) / 2, bounds.Width, height);
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            MaskBox.Multiline = true;
            MaskBox.ScrollBars = ScrollBars.Vertical;
            MaskBox.AcceptsReturn = true;
        }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
    }
}
