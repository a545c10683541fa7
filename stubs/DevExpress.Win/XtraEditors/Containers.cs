// Stand-ins for the DevExpress.XtraEditors containers (DevExpress is served by no registry): XtraForm,
// XtraUserControl, XtraScrollableControl, PanelControl, GroupControl (a panel with a caption bar) and
// SplitContainerControl (two panels and a draggable splitter). Each applies its Appearance.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; }
        /// <summary>
        /// LookAndFeel is only stored in this stub; in DevExpress the skin it names paints the
        /// form.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// FormBorderEffect is only stored in this stub; DevExpress draws the chosen effect, such
        /// as a shadow or glow, around the form.
        /// </summary>
        public FormBorderEffect FormBorderEffect { get; set; }
    }

    public class XtraUserControl : UserControl
    {
        bool loaded;

        public XtraUserControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>Called once, the first time the control loads (Load comes again when its handle is recreated).</summary>
        protected virtual void OnFirstLoad() { }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (loaded) return;
            loaded = true;
            OnFirstLoad();
        }
    }

    public class XtraScrollableControl : ScrollableControl, ISupportInitialize
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>When false, focusing a child does not scroll it into view.</summary>
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;
        /// <summary>When true, turning the wheel raises Scroll as dragging the scroll bar does.</summary>
        public bool FireScrollEventOnMouseWheel { get; set; }

        protected override Point ScrollToControl(Control activeControl) =>
            AlwaysScrollActiveControlIntoView ? base.ScrollToControl(activeControl) : DisplayRectangle.Location;

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            var before = VerticalScroll.Value;
            base.OnMouseWheel(e);
            if (FireScrollEventOnMouseWheel && VerticalScroll.Value != before)
                OnScroll(new ScrollEventArgs(e.Delta < 0 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement, before, VerticalScroll.Value, ScrollOrientation.VerticalScroll));
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;

        public PanelControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); Invalidate(); };
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>Whether a disabled panel is drawn greyed.</summary>
        public bool UseDisabledStatePainter { get; set; } = true;

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; PerformLayout(); Invalidate(); }
        }

        protected bool HasBorder => borderStyle != BorderStyles.NoBorder;

        public override Rectangle DisplayRectangle => HasBorder ? Rectangle.Inflate(base.DisplayRectangle, -1, -1) : base.DisplayRectangle;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (HasBorder) BaseControl.DrawBorder(e.Graphics, ClientRectangle, BorderStyles.Simple, Appearance.Options.UseBorderColor ? Appearance.BorderColor : Color.Empty);
            if (!Enabled && UseDisabledStatePainter)
                using (var veil = new SolidBrush(Color.FromArgb(60, SystemColors.Control))) e.Graphics.FillRectangle(veil, ClientRectangle);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class GroupControl : PanelControl
    {
        bool showCaption = true;

        public GroupControl()
        {
            AppearanceCaption = new AppearanceObject();
            AppearanceCaption.Changed += (s, e) => { PerformLayout(); Invalidate(); };
        }

        public AppearanceObject AppearanceCaption { get; }

        public bool ShowCaption
        {
            get => showCaption;
            set { showCaption = value; PerformLayout(); Invalidate(); }
        }

        int CaptionHeight => showCaption ? AppearanceCaption.GetFont(Font).Height + 8 : 0;

        public override Rectangle DisplayRectangle
        {
            get
            {
                var r = base.DisplayRectangle;
                var caption = CaptionHeight;
                return new Rectangle(r.X, r.Y + caption, r.Width, Math.Max(0, r.Height - caption));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption) return;
            var bar = new Rectangle(0, 0, Width, CaptionHeight);
            using (var back = new SolidBrush(AppearanceCaption.HasBackColor ? AppearanceCaption.BackColor : SystemColors.ControlLight))
                e.Graphics.FillRectangle(back, bar);
            var fore = AppearanceCaption.HasForeColor ? AppearanceCaption.ForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, Text, AppearanceCaption.GetFont(Font), Rectangle.Inflate(bar, -6, 0), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>One side of a SplitContainerControl.</summary>
    public class SplitGroupPanel : XtraScrollableControl
    {
        public SplitGroupPanel()
        {
            AutoScroll = false;
        }
    }

    public class SplitContainerControl : ContainerControl, ISupportInitialize
    {
        const int SplitterWidth = 6;
        int splitterPosition = 100;
        bool horizontal = true, dragging;

        public SplitContainerControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            Controls.Add(Panel1);
            Controls.Add(Panel2);
        }

        public AppearanceObject Appearance { get; }
        public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();
        public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();

        /// <summary>True: the panels stand side by side; false: one above the other.</summary>
        public bool Horizontal
        {
            get => horizontal;
            set { horizontal = value; PerformLayout(); }
        }

        /// <summary>The size of Panel1 in pixels.</summary>
        public int SplitterPosition
        {
            get => splitterPosition;
            set { splitterPosition = Math.Max(0, value); PerformLayout(); }
        }

        int Extent => horizontal ? ClientSize.Width : ClientSize.Height;

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var first = Math.Min(splitterPosition, Math.Max(0, Extent - SplitterWidth));
            var client = ClientRectangle;
            if (horizontal)
            {
                Panel1.Bounds = new Rectangle(0, 0, first, client.Height);
                Panel2.Bounds = new Rectangle(first + SplitterWidth, 0, Math.Max(0, client.Width - first - SplitterWidth), client.Height);
            }
            else
            {
                Panel1.Bounds = new Rectangle(0, 0, client.Width, first);
                Panel2.Bounds = new Rectangle(0, first + SplitterWidth, client.Width, Math.Max(0, client.Height - first - SplitterWidth));
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = horizontal ? Cursors.VSplit : Cursors.HSplit;
            if (dragging) SplitterPosition = horizontal ? e.X - SplitterWidth / 2 : e.Y - SplitterWidth / 2;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragging = e.Button == MouseButtons.Left;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
