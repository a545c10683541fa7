// Stand-in for DevExpress.XtraVerticalGrid.PropertyDescriptionControl (DevExpress is served by no
// registry): a panel bound to a PropertyGridControl that shows the caption and the description
// (DescriptionAttribute) of the grid's focused row, repainting when the focus moves, with its panel
// drawn by a painter from a view info (bounds, border, appearance) and a tooltip with the whole
// description where it does not fit.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.ViewInfo;

namespace DevExpress.XtraVerticalGrid
{
    public class PropertyDescriptionControlAppearanceCollection
    {
        public AppearanceObject Caption { get; } = new AppearanceObject();
        public AppearanceObject Description { get; } = new AppearanceObject();
        public AppearanceObject Panel { get; } = new AppearanceObject();
    }

    public class PropertyDescriptionControl : BaseControl, IToolTipControlClient
    {
        PropertyGridControl propertyGrid;
        BorderStyles borderStyle;

        public PropertyDescriptionControl()
        {
            Appearance = new PropertyDescriptionControlAppearanceCollection();
            Appearance.Caption.Changed += (s, e) => Invalidate();
            Appearance.Description.Changed += (s, e) => Invalidate();
            Appearance.Panel.Changed += (s, e) => { ViewInfo.Bounds = Rectangle.Empty; Invalidate(); };
            ViewInfo = new PropertyDescriptionViewInfo();
            Painter = new PropertyDescriptionPainter();
            ToolTipController.DefaultController.Attach(this);
        }

        public PropertyDescriptionControlAppearanceCollection Appearance { get; }

        public BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; ViewInfo.Bounds = Rectangle.Empty; Invalidate(); }
        }

        /// <summary>Whether a description that does not fit is offered as a tooltip.</summary>
        public bool ShowHint { get; set; } = true;

        /// <summary>The grid whose focused row the control describes.</summary>
        public PropertyGridControl PropertyGrid
        {
            get => propertyGrid;
            set
            {
                if (propertyGrid == value) return;
                if (propertyGrid != null) propertyGrid.FocusedRowChanged -= OnFocusedRowChanged;
                propertyGrid = value;
                if (propertyGrid != null) propertyGrid.FocusedRowChanged += OnFocusedRowChanged;
                Invalidate();
            }
        }

        void OnFocusedRowChanged(object sender, Events.FocusedRowChangedEventArgs e) => Invalidate();

        protected PropertyDescriptionViewInfo ViewInfo { get; }
        protected ObjectPainter Painter { get; }

        /// <summary>The appearance the panel is drawn with (Appearance.Panel over the defaults, see UpdateViewInfo in callers).</summary>
        protected AppearanceObject PanelAppearance { get; } = new AppearanceObject();
        protected AppearanceObject CaptionAppearance { get; } = new AppearanceObject();
        protected AppearanceObject DescriptionAppearance { get; } = new AppearanceObject();

        /// <summary>The look the panel has where Appearance sets nothing.</summary>
        protected AppearanceObject DefaultAppearance
        {
            get
            {
                var appearance = new AppearanceObject { BackColor = SystemColors.Window, ForeColor = SystemColors.ControlText, BorderColor = SystemColors.ControlDark };
                appearance.Font = Font;
                return appearance;
            }
        }

        /// <summary>The client area inside the padding.</summary>
        protected Rectangle ClientBoundsRect => new Rectangle(Padding.Left, Padding.Top, Math.Max(0, ClientSize.Width - Padding.Horizontal), Math.Max(0, ClientSize.Height - Padding.Vertical));

        /// <summary>Appearance.Caption over a bold version of the panel's font.</summary>
        protected void SetCaptionDefaults()
        {
            var defaults = new AppearanceObject { ForeColor = SystemColors.ControlText };
            defaults.Font = new Font(PanelFont, FontStyle.Bold);
            AppearanceHelper.Combine(CaptionAppearance, new[] { Appearance.Caption }, defaults);
        }

        /// <summary>Appearance.Description over the panel's font, wrapping its text.</summary>
        protected void SetDescriptionDefaults()
        {
            var defaults = new AppearanceObject { ForeColor = SystemColors.ControlText };
            defaults.Font = PanelFont;
            defaults.TextOptions.WordWrap = WordWrap.Wrap;
            defaults.TextOptions.VAlignment = VertAlignment.Top;
            AppearanceHelper.Combine(DescriptionAppearance, new[] { Appearance.Description }, defaults);
        }

        Font PanelFont => Appearance.Panel.Options.UseFont ? Appearance.Panel.Font : Font;

        /// <summary>The description of a row's property, or an empty text.</summary>
        public string GetPropertyDescription(BaseRow row) => propertyGrid?.GetPropertyDescriptor(row)?.Description ?? string.Empty;

        protected override void OnPaint(PaintEventArgs e)
        {
            if (ViewInfo.Bounds != ClientBoundsRect)
            {
                AppearanceHelper.Combine(PanelAppearance, new[] { Appearance.Panel }, DefaultAppearance);
                ViewInfo.SetAppearance(PanelAppearance);
                ViewInfo.Bounds = ClientBoundsRect;
                ViewInfo.BorderStyle = BorderStyle;
                Painter.CalcObjectBounds(ViewInfo);
                SetCaptionDefaults();
                SetDescriptionDefaults();
            }
            using (var cache = new GraphicsCache(e))
            {
                ObjectPainter.DrawObject(cache, Painter, ViewInfo);
                var row = propertyGrid?.FocusedRow;
                if (row != null && propertyGrid.SelectedObject != null && !(row is CategoryRow))
                {
                    var bounds = Rectangle.Inflate(ViewInfo.ContentBounds, -6, -4);
                    var caption = row.Properties.Caption;
                    var captionHeight = CaptionAppearance.CalcTextSizeInt(cache, caption, bounds.Width).Height;
                    CaptionAppearance.DrawString(cache, caption, new Rectangle(bounds.X, bounds.Y, bounds.Width, captionHeight));
                    var description = GetPropertyDescription(row);
                    var area = Rectangle.FromLTRB(bounds.X, bounds.Y + captionHeight + 2, bounds.Right, bounds.Bottom);
                    DescriptionAppearance.DrawString(cache, description, area);
                }
            }
            base.OnPaint(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        /// <summary>The tooltip for a point: here the whole description of the focused row.</summary>
        protected virtual ToolTipControlInfo GetObjectInfo(Point point)
        {
            var row = propertyGrid?.FocusedRow;
            var text = row == null ? null : GetPropertyDescription(row);
            return string.IsNullOrEmpty(text) ? null : new ToolTipControlInfo(ViewInfo, text);
        }

        bool IToolTipControlClient.ShowToolTips => ShowHint;

        ToolTipControlInfo IToolTipControlClient.GetObjectInfo(Point point) => GetObjectInfo(point);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PropertyGrid = null;
                ToolTipController.DefaultController.Detach(this);
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>Draws the description panel: its background and, unless BorderStyle is NoBorder, its border.</summary>
    sealed class PropertyDescriptionPainter : ObjectPainter
    {
        public override Rectangle CalcObjectBounds(ObjectInfoArgs e)
        {
            var info = (PropertyDescriptionViewInfo)e;
            info.ContentBounds = info.BorderStyle == BorderStyles.NoBorder ? info.Bounds : Rectangle.Inflate(info.Bounds, -1, -1);
            return info.Bounds;
        }

        public override void DrawObject(ObjectInfoArgs e)
        {
            var info = (PropertyDescriptionViewInfo)e;
            var appearance = info.Appearance;
            using (var brush = new SolidBrush(appearance.Options.UseBackColor ? appearance.BackColor : SystemColors.Window))
                e.Graphics.FillRectangle(brush, info.Bounds);
            if (info.BorderStyle != BorderStyles.NoBorder && info.Bounds.Width > 0 && info.Bounds.Height > 0)
                using (var pen = new Pen(appearance.Options.UseBorderColor ? appearance.BorderColor : SystemColors.ControlDark))
                    e.Graphics.DrawRectangle(pen, info.Bounds.X, info.Bounds.Y, info.Bounds.Width - 1, info.Bounds.Height - 1);
        }
    }
}

namespace DevExpress.XtraVerticalGrid.ViewInfo
{
    /// <summary>The layout of a property description panel: its bounds, border, appearance and the area inside the border.</summary>
    public class PropertyDescriptionViewInfo : ObjectInfoArgs
    {
        public BorderStyles BorderStyle { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowCaptionImage { get; set; } = true;
        public AppearanceObject Appearance { get; private set; } = new AppearanceObject();
        public Rectangle ContentBounds { get; internal set; }

        public void SetAppearance(AppearanceObject appearance) => Appearance = appearance ?? new AppearanceObject();
    }
}
