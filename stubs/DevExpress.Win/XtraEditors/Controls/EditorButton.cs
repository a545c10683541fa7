// Stand-in for DevExpress.XtraEditors.Controls.EditorButton (DevExpress is served by no registry): a
// button drawn inside a ButtonEdit, with its kind (arrow, ellipsis, plus, image…), caption, image,
// width, side and hint.
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        ButtonPredefines kind;
        string caption = string.Empty;
        Image image;
        bool visible = true, enabled = true, isLeft;
        int width = -1;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind)
        {
            this.kind = kind;
            Appearance = new AppearanceObject();
            AppearanceDisabled = new AppearanceObject();
            ImageOptions = new EditorButtonImageOptions(this);
            Appearance.Changed += (s, e) => OnChanged();
        }

        /// <summary>
        /// superTip is ignored in this stub; DevExpress shows it as the button's hint.
        /// </summary>
        public EditorButton(EditorButtonImageOptions imageOptions, ButtonPredefines kind, SuperToolTip superTip) : this(kind)
        {
            if (imageOptions != null) image = imageOptions.Image;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, string toolTip) : this(imageOptions, kind, null)
        {
            this.caption = caption ?? string.Empty;
            this.width = width;
            this.enabled = enabled;
            this.visible = visible;
            this.isLeft = isLeft;
            Shortcut = shortcut;
            ToolTip = toolTip;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip, bool enableImageTransparency) : this(kind)
        {
            this.caption = caption ?? string.Empty;
            this.width = width;
            this.enabled = enabled;
            this.visible = visible;
            this.isLeft = isLeft;
            this.image = image;
            ImageLocation = imageLocation;
            Shortcut = shortcut;
            if (appearance != null) Appearance.Assign(appearance);
            ToolTip = toolTip;
            Tag = tag;
        }

        internal event EventHandler Changed;
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public ButtonPredefines Kind { get => kind; set { kind = value; OnChanged(); } }

        /// <summary>Sets the kind while a spin button's halves are drawn, without reporting a change (which would repaint again).</summary>
        internal void SetKindForDrawing(ButtonPredefines value) => kind = value;
        public string Caption { get => caption; set { caption = value ?? string.Empty; OnChanged(); } }
        public Image Image { get => image; set { image = value; OnChanged(); } }
        public EditorButtonImageOptions ImageOptions { get; }
        public ImageLocation ImageLocation { get; set; }
        public bool Visible { get => visible; set { visible = value; OnChanged(); } }
        public bool Enabled { get => enabled; set { enabled = value; OnChanged(); } }
        public bool IsLeft { get => isLeft; set { isLeft = value; OnChanged(); } }
        /// <summary>Width in pixels; -1 sizes the button to its glyph, image or caption.</summary>
        public int Width { get => width; set { width = value; OnChanged(); } }
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceDisabled { get; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
    }

    public class EditorButtonImageOptions
    {
        EditorButton owner;
        Image image;

        public EditorButtonImageOptions() { }
        internal EditorButtonImageOptions(EditorButton owner) { this.owner = owner; }

        public Image Image
        {
            get => owner != null ? owner.Image : image;
            set { if (owner != null) owner.Image = value; else image = value; }
        }
    }
}
