// Stand-ins for the DevExpress.XtraLayout items (DevExpress is served by no registry): BaseLayoutItem (a
// rectangle at Location/Size inside its group, with padding, caption text and visibility; bindable, so
// that WinForms binding can drive Text, Visibility, TextVisible …), LayoutControlItem (places a
// control beside its caption), EmptySpaceItem, and LayoutGroup/LayoutControlGroup (items laid out in
// the group's content area).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Helpers;
using DevExpress.XtraLayout.Utils;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Minimum, Custom, SupportHorzAlignment }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }

    public class BaseLayoutItem : Component, IBindableComponent, ISupportInitialize
    {
        Point location;
        Size size, textSize, minSize, maxSize;
        Padding padding, spacing;
        string text = string.Empty;
        bool textVisible = true;
        LayoutVisibility visibility;
        BindingContext bindingContext;
        ControlBindingsCollection dataBindings;

        public BaseLayoutItem()
        {
            padding = DefaultPadding;
            AppearanceItemCaption = new AppearanceObject();
            AppearanceItemCaption.Changed += (s, e) => OnChanged();
        }

        protected virtual Padding DefaultPadding => new Padding(2);

        /// <summary>The group the item is in and the layout control that shows it.</summary>
        internal LayoutGroup ParentGroup { get; set; }
        internal LayoutControl Owner { get; set; }

        /// <summary>Asks the layout control to place the items again.</summary>
        protected void OnChanged() => Owner?.RequestLayout();

        public AppearanceObject AppearanceItemCaption { get; }
        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get => location; set { location = value; OnChanged(); } }
        public Size Size { get => size; set { size = value; OnChanged(); } }
        public Padding Padding { get => padding; set { padding = value; OnChanged(); } }
        public Padding Spacing { get => spacing; set { spacing = value; OnChanged(); } }
        public Size TextSize { get => textSize; set { textSize = value; OnChanged(); } }
        public Size MinSize { get => minSize; set { minSize = value; OnChanged(); } }
        public Size MaxSize { get => maxSize; set { maxSize = value; OnChanged(); } }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public bool AllowHotTrack { get; set; } = true;

        public string Text
        {
            get => text;
            set { text = value ?? string.Empty; OnChanged(); TextChanged?.Invoke(this, EventArgs.Empty); }
        }

        public bool TextVisible
        {
            get => textVisible;
            set { textVisible = value; OnChanged(); TextVisibleChanged?.Invoke(this, EventArgs.Empty); }
        }

        public LayoutVisibility Visibility
        {
            get => visibility;
            set { visibility = value; OnChanged(); VisibilityChanged?.Invoke(this, EventArgs.Empty); }
        }

        public event EventHandler TextChanged;
        public event EventHandler TextVisibleChanged;
        public event EventHandler VisibilityChanged;

        /// <summary>Whether the item shows at run time.</summary>
        internal bool IsVisible => visibility == LayoutVisibility.Always || visibility == LayoutVisibility.OnlyInRuntime;

        /// <summary>Where the item is, in the layout control's client coordinates (set by the last layout).</summary>
        internal Rectangle Bounds { get; set; }

        /// <summary>Places the item (and what it holds) in <paramref name="bounds"/>.</summary>
        internal virtual void Arrange(Rectangle bounds) => Bounds = bounds;

        /// <summary>Shows or hides what the item holds.</summary>
        internal virtual void SetShown(bool shown) { }

        /// <summary>Draws the item's caption and decorations.</summary>
        internal virtual void Paint(Graphics g, Font font, Color foreColor) { }

        /// <summary>Keeps a size within MinSize/MaxSize when the item's constraints are custom.</summary>
        internal Size Constrain(Size s)
        {
            if (SizeConstraintsType != SizeConstraintsType.Custom) return s;
            if (maxSize.Width > 0) s.Width = Math.Min(s.Width, maxSize.Width);
            if (maxSize.Height > 0) s.Height = Math.Min(s.Height, maxSize.Height);
            return new Size(Math.Max(s.Width, minSize.Width), Math.Max(s.Height, minSize.Height));
        }

        public BindingContext BindingContext
        {
            get => bindingContext ?? Owner?.BindingContext ?? (bindingContext = new BindingContext());
            set => bindingContext = value;
        }

        public ControlBindingsCollection DataBindings => dataBindings ?? (dataBindings = new ControlBindingsCollection(this));

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => OnChanged();
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem()
        {
            TextVisible = false;
        }
    }

    /// <summary>An item with a caption beside its content.</summary>
    public class LayoutItem : BaseLayoutItem
    {
        Locations textLocation;
        int textToControlDistance = -1;

        public Locations TextLocation { get => textLocation; set { textLocation = value; OnChanged(); } }
        public TextAlignModeItem TextAlignMode { get; set; }

        /// <summary>Gap between caption and content; -1 takes the group's OptionsItemText value.</summary>
        public int TextToControlDistance { get => textToControlDistance; set { textToControlDistance = value; OnChanged(); } }

        /// <summary>Where the caption is drawn (set by the last layout).</summary>
        internal Rectangle CaptionBounds { get; set; }

        internal bool ShowsCaption => TextVisible && Text.Length > 0;

        /// <summary>Splits the padded area into caption and content; returns the content area.</summary>
        internal Rectangle ArrangeCaption(Rectangle inner, Font font)
        {
            CaptionBounds = Rectangle.Empty;
            if (!TextVisible) return inner;
            var measured = TextRenderer.MeasureText(Text, AppearanceItemCaption.GetFont(font));
            var size = TextAlignMode == TextAlignModeItem.AutoSize || TextSize.Width <= 0 && Text.Length > 0 ? measured : TextSize;
            var gap = TextToControlDistance >= 0 ? TextToControlDistance : ParentGroup?.OptionsItemText.TextToControlDistance ?? 3;
            switch (TextLocation)
            {
                case Locations.Top:
                    CaptionBounds = new Rectangle(inner.X, inner.Y, inner.Width, size.Height);
                    return Rectangle.FromLTRB(inner.X, inner.Y + size.Height + gap, inner.Right, inner.Bottom);
                case Locations.Bottom:
                    CaptionBounds = new Rectangle(inner.X, inner.Bottom - size.Height, inner.Width, size.Height);
                    return Rectangle.FromLTRB(inner.X, inner.Y, inner.Right, inner.Bottom - size.Height - gap);
                case Locations.Right:
                    CaptionBounds = new Rectangle(inner.Right - size.Width, inner.Y, size.Width, inner.Height);
                    return Rectangle.FromLTRB(inner.X, inner.Y, inner.Right - size.Width - gap, inner.Bottom);
                default:
                    CaptionBounds = new Rectangle(inner.X, inner.Y, size.Width, inner.Height);
                    return Rectangle.FromLTRB(inner.X + size.Width + gap, inner.Y, inner.Right, inner.Bottom);
            }
        }

        internal override void Paint(Graphics g, Font font, Color foreColor)
        {
            if (!ShowsCaption || CaptionBounds.IsEmpty) return;
            var color = AppearanceItemCaption.HasForeColor ? AppearanceItemCaption.ForeColor : foreColor;
            var flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding |
                (TextLocation == Locations.Top || TextLocation == Locations.Bottom ? 0 : TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(g, Text, AppearanceItemCaption.GetFont(font), CaptionBounds, color, flags);
        }
    }

    public class LayoutControlItem : LayoutItem
    {
        Control control;
        bool contentVisible = true, enabled = true;
        ContentAlignment controlAlignment = ContentAlignment.MiddleCenter;

        public Control Control
        {
            get => control;
            set { control = value; OnChanged(); }
        }

        public bool ContentVisible
        {
            get => contentVisible;
            set { contentVisible = value; OnChanged(); ContentVisibleChanged?.Invoke(this, EventArgs.Empty); }
        }

        public bool Enabled
        {
            get => enabled;
            set { enabled = value; if (control != null) control.Enabled = value; OnChanged(); }
        }

        public event EventHandler ContentVisibleChanged;

        /// <summary>Where the control stands in its area when SizeConstraintsType is SupportHorzAlignment.</summary>
        public ContentAlignment ControlAlignment { get => controlAlignment; set { controlAlignment = value; OnChanged(); } }
        public bool FillControlToClientArea { get; set; } = true;
        public Image Image { get; set; }
        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleLeft;

        /// <summary>Redraws the item.</summary>
        public void Invalidate() => Owner?.Invalidate(Bounds);

        internal override void Arrange(Rectangle bounds)
        {
            base.Arrange(bounds);
            if (control == null) return;
            var owner = Owner;
            if (owner != null && control.Parent != owner) owner.Controls.Add(control);
            var inner = Rectangle.FromLTRB(bounds.X + Padding.Left, bounds.Y + Padding.Top, bounds.Right - Padding.Right, bounds.Bottom - Padding.Bottom);
            var area = ArrangeCaption(inner, owner?.Font ?? Control.DefaultFont);
            if (Image != null && !TextVisible) area = Rectangle.FromLTRB(area.X + Image.Width + 3, area.Y, area.Right, area.Bottom);
            if (SizeConstraintsType == SizeConstraintsType.SupportHorzAlignment || !FillControlToClientArea)
            {
                var size = new Size(Math.Min(control.Width, area.Width), Math.Min(control.Height, area.Height));
                var a = controlAlignment;
                var x = (a & (ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft)) != 0 ? area.X
                    : (a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0 ? area.Right - size.Width
                    : area.X + (area.Width - size.Width) / 2;
                area = new Rectangle(x, area.Y + (area.Height - size.Height) / 2, size.Width, size.Height);
            }
            control.Bounds = new Rectangle(area.X, area.Y, Math.Max(0, area.Width), Math.Max(0, area.Height));
            // A disabled item disables its control; an enabled one leaves the control's own Enabled alone.
            if (!enabled) control.Enabled = false;
        }

        internal override void SetShown(bool shown)
        {
            if (control != null) control.Visible = shown && contentVisible;
        }

        internal override void Paint(Graphics g, Font font, Color foreColor)
        {
            base.Paint(g, font, enabled ? foreColor : SystemColors.GrayText);
            if (Image != null && !TextVisible)
                g.DrawImage(Image, Bounds.X + Padding.Left, Bounds.Y + (Bounds.Height - Image.Height) / 2, Image.Width, Image.Height);
        }
    }

    public class OptionsItemText
    {
        public int TextToControlDistance { get; set; } = 3;
    }

    public class LayoutGroup : BaseLayoutItem
    {
        bool groupBordersVisible = true;

        public LayoutGroup()
        {
            Items = new LayoutGroupItemCollection(this);
        }

        protected override Padding DefaultPadding => new Padding(10);

        public LayoutGroupItemCollection Items { get; }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();

        public bool GroupBordersVisible
        {
            get => groupBordersVisible;
            set { groupBordersVisible = value; OnChanged(); }
        }

        int CaptionHeight(Font font) => groupBordersVisible && TextVisible ? AppearanceItemCaption.GetFont(font).Height + 6 : 0;

        /// <summary>The area the items are placed in: inside the border, caption and padding.</summary>
        Rectangle ContentArea(Rectangle bounds, Font font)
        {
            var border = groupBordersVisible ? 1 : 0;
            var top = bounds.Y + border + CaptionHeight(font) + Padding.Top;
            return Rectangle.FromLTRB(bounds.X + border + Padding.Left, top, bounds.Right - border - Padding.Right, bounds.Bottom - border - Padding.Bottom);
        }

        /// <summary>
        /// Places each item at its Location within the content area. Items reaching the right or bottom
        /// edge of the designed area follow that edge when the group is resized; rows that only hidden
        /// items take are closed up.
        /// </summary>
        internal override void Arrange(Rectangle bounds)
        {
            base.Arrange(bounds);
            var font = Owner?.Font ?? Control.DefaultFont;
            var area = ContentArea(bounds, font);
            var designed = Size.IsEmpty ? ItemsExtent() : ContentArea(new Rectangle(Point.Empty, Size), font).Size;
            var collapsed = HiddenRows.Collapsed(Items);
            var designedHeight = designed.Height;
            foreach (var row in collapsed) designedHeight -= row.Value - row.Key;
            foreach (var item in Items)
            {
                item.Owner = Owner;
                item.ParentGroup = this;
                var shown = item.IsVisible;
                item.SetShown(shown);
                if (!shown) continue;
                var y = item.Location.Y;
                var bottom = item.Location.Y + item.Size.Height;
                foreach (var row in collapsed) if (row.Value <= item.Location.Y) { y -= row.Value - row.Key; bottom -= row.Value - row.Key; }
                var right = item.Location.X + item.Size.Width;
                var width = right >= designed.Width ? item.Size.Width + area.Width - designed.Width : item.Size.Width;
                var height = bottom >= designedHeight ? item.Size.Height + area.Height - designedHeight : item.Size.Height;
                var size = item.Constrain(new Size(Math.Max(0, width), Math.Max(0, height)));
                item.Arrange(new Rectangle(area.X + item.Location.X + item.Spacing.Left, area.Y + y + item.Spacing.Top,
                    size.Width - item.Spacing.Width, size.Height - item.Spacing.Height));
            }
        }

        Size ItemsExtent()
        {
            var extent = Size.Empty;
            foreach (var item in Items)
                extent = new Size(Math.Max(extent.Width, item.Location.X + item.Size.Width), Math.Max(extent.Height, item.Location.Y + item.Size.Height));
            return extent;
        }

        internal override void SetShown(bool shown)
        {
            foreach (var item in Items) item.SetShown(shown && item.IsVisible);
        }

        internal override void Paint(Graphics g, Font font, Color foreColor)
        {
            if (groupBordersVisible)
            {
                using (var pen = new Pen(SystemColors.ControlDark)) g.DrawRectangle(pen, Bounds.X, Bounds.Y, Bounds.Width - 1, Bounds.Height - 1);
                if (TextVisible)
                    TextRenderer.DrawText(g, Text, AppearanceItemCaption.GetFont(font), new Rectangle(Bounds.X + 6, Bounds.Y + 1, Bounds.Width - 12, CaptionHeight(font)),
                        AppearanceItemCaption.HasForeColor ? AppearanceItemCaption.ForeColor : foreColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            foreach (var item in Items) if (item.IsVisible) item.Paint(g, font, foreColor);
        }
    }

    public class LayoutControlGroup : LayoutGroup
    {
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; } = DefaultBoolean.Default;
    }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        readonly LayoutGroup owner;

        internal LayoutGroupItemCollection(LayoutGroup owner) { this.owner = owner; }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            base.InsertItem(index, item);
            item.ParentGroup = owner;
            item.Owner = owner.Owner;
            owner.Owner?.RequestLayout();
        }

        protected override void RemoveItem(int index)
        {
            this[index].SetShown(false);
            base.RemoveItem(index);
            owner.Owner?.RequestLayout();
        }
    }
}
