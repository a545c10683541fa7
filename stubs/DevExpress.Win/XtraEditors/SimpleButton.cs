// Stand-in for DevExpress.XtraEditors.BaseButton/SimpleButton (DevExpress is served by no registry): a
// button drawn with its Appearance, AppearanceHovered, AppearancePressed or AppearanceDisabled for the
// state it is in, with an optional image; a click, Space or Enter raises Click, and it can be a form's
// Accept/Cancel button.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class BaseButton : BaseStyleControl, IButtonControl
    {
        bool hovered, pressed, isDefault;

        public BaseButton()
        {
            AppearanceHovered = CreateStateAppearance();
            AppearancePressed = CreateStateAppearance();
            AppearanceDisabled = CreateStateAppearance();
            SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
        }

        AppearanceObject CreateStateAppearance()
        {
            var appearance = new AppearanceObject();
            appearance.Changed += (s, e) => OnStyleChanged();
            return appearance;
        }

        public AppearanceObject AppearanceHovered { get; }
        public AppearanceObject AppearancePressed { get; }
        public AppearanceObject AppearanceDisabled { get; }
        public DialogResult DialogResult { get; set; }

        /// <summary>The appearance for the current state over Appearance and the style controller's.</summary>
        AppearanceObject StateAppearance =>
            AppearanceObject.Combine(!Enabled ? AppearanceDisabled : pressed ? AppearancePressed : hovered ? AppearanceHovered : null, Appearance, StyleAppearance);

        protected internal override void OnStyleChanged()
        {
            StateAppearance.ApplyTo(this);
            Invalidate();
        }

        void SetState(ref bool field, bool value)
        {
            if (field == value) return;
            field = value;
            OnStyleChanged();
        }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); SetState(ref hovered, true); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); SetState(ref hovered, false); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (e.Button == MouseButtons.Left) SetState(ref pressed, true); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); SetState(ref pressed, false); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (!e.Handled && (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)) PerformClick();
        }

        protected override bool IsInputKey(Keys keyData) => keyData == Keys.Enter || keyData == Keys.Space || base.IsInputKey(keyData);

        protected override void OnClick(EventArgs e)
        {
            var form = FindForm();
            if (form != null && DialogResult != DialogResult.None) form.DialogResult = DialogResult;
            base.OnClick(e);
        }

        public void NotifyDefault(bool value)
        {
            isDefault = value;
            Invalidate();
        }

        public void PerformClick()
        {
            if (CanSelect || Enabled) OnClick(EventArgs.Empty);
        }

        protected bool IsHovered => hovered;
        protected bool IsPressed => pressed;
        protected bool IsDefault => isDefault;
    }

    public class SimpleButtonImageOptions
    {
        readonly Control owner;
        Image image;
        ImageLocation location;

        internal SimpleButtonImageOptions(Control owner) { this.owner = owner; }

        public Image Image { get => image; set { image = value; owner.Invalidate(); } }
        /// <summary>Where the image stands: left of the caption (Default, MiddleLeft), above it (TopCenter) or alone (MiddleCenter).</summary>
        public ImageLocation Location { get => location; set { location = value; owner.Invalidate(); } }
    }

    public class SimpleButton : BaseButton
    {
        BorderStyles buttonStyle;
        bool autoWidth;

        public SimpleButton()
        {
            Size = new Size(75, 23);
            ImageOptions = new SimpleButtonImageOptions(this);
        }

        public SimpleButtonImageOptions ImageOptions { get; }
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public ImageLocation ImageLocation { get => ImageOptions.Location; set => ImageOptions.Location = value; }
        /// <summary>False: no focus rectangle is drawn when the button has focus.</summary>
        public DefaultBoolean ShowFocusRectangle { get; set; } = DefaultBoolean.Default;

        /// <summary>When false the button cannot take focus (clicking it leaves focus where it was).</summary>
        public bool AllowFocus
        {
            get => GetStyle(ControlStyles.Selectable);
            set { SetStyle(ControlStyles.Selectable, value); TabStop = value; }
        }

        /// <summary>
        /// The button is as wide as its caption wants: outside a layout control it widens itself when its caption
        /// or font no longer fits (a caption sized for another font or language).
        /// </summary>
        public bool AutoWidthInLayoutControl { get => autoWidth; set { autoWidth = value; FitWidth(); } }

        void FitWidth()
        {
            if (!autoWidth || Parent is XtraLayout.LayoutControl || string.IsNullOrEmpty(Text)) return;
            Width = Math.Max(Width, GetPreferredSize(Size.Empty).Width);
        }

        /// <summary>The size that shows the caption and image whole (what AutoSize gives the button).</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            var text = string.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(Text, Font);
            var image = Image?.Size ?? Size.Empty;
            return new Size(text.Width + image.Width + (image.Width > 0 && text.Width > 0 ? 4 : 0) + 8 + Padding.Horizontal,
                Math.Max(text.Height, image.Height) + 4 + Padding.Vertical);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitWidth();
        }

        public BorderStyles ButtonStyle { get => buttonStyle; set { buttonStyle = value; Invalidate(); } }

        // Mono binds a control's DataBindings only when BindingContextChanged reaches the control; a button
        // bound before it had a parent (a filter tile's caption) stays unbound when it is added, so the
        // change is raised once the button has a parent and with it a binding context.
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            BindPendingBindings();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            BindPendingBindings();
        }

        void BindPendingBindings()
        {
            if (Parent == null || BindingContext == null) return;
            foreach (Binding binding in DataBindings)
                if (binding.BindingManagerBase == null) { OnBindingContextChanged(EventArgs.Empty); return; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitWidth();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var bounds = ClientRectangle;
            if (buttonStyle != BorderStyles.NoBorder)
            {
                if (!Appearance.HasBackColor) ButtonRenderer.DrawButton(e.Graphics, bounds, !Enabled ? System.Windows.Forms.VisualStyles.PushButtonState.Disabled : IsPressed ? System.Windows.Forms.VisualStyles.PushButtonState.Pressed : IsHovered ? System.Windows.Forms.VisualStyles.PushButtonState.Hot : IsDefault ? System.Windows.Forms.VisualStyles.PushButtonState.Default : System.Windows.Forms.VisualStyles.PushButtonState.Normal);
                else DrawBorder(e.Graphics, bounds, BorderStyles.Simple, Appearance.Options.UseBorderColor ? Appearance.BorderColor : Color.Empty);
            }
            var textBounds = Rectangle.Inflate(bounds, -4, -2);
            var image = Image;
            if (image != null)
            {
                var textSize = string.IsNullOrEmpty(Text) || ImageLocation == ImageLocation.MiddleCenter ? Size.Empty : TextRenderer.MeasureText(Text, Font);
                if (ImageLocation == ImageLocation.TopCenter)
                {
                    var y = bounds.Y + (bounds.Height - image.Height - textSize.Height - 2) / 2;
                    e.Graphics.DrawImage(image, bounds.X + (bounds.Width - image.Width) / 2, y, image.Width, image.Height);
                    textBounds = new Rectangle(textBounds.X, y + image.Height + 2, textBounds.Width, textSize.Height);
                }
                else
                {
                    var textWidth = textSize.Width == 0 ? 0 : textSize.Width + 4;
                    var x = bounds.X + (bounds.Width - image.Width - textWidth) / 2;
                    e.Graphics.DrawImage(image, x, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
                    textBounds = new Rectangle(x + image.Width + 4, textBounds.Y, textWidth, textBounds.Height);
                }
                if (textSize.IsEmpty) textBounds = Rectangle.Empty;
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, textBounds, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (Focused && ShowFocusCues && ShowFocusRectangle != DefaultBoolean.False) ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(bounds, -3, -3));
        }
    }
}
