// Stand-ins for DevExpress.XtraEditors.BaseControl/BaseStyleControl and IStyleController (DevExpress is
// served by no registry): WinForms controls with a look-and-feel, a style controller whose appearance
// they fall back on (a LayoutControl), a hint and a tooltip controller.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>Gives its appearance to the controls that name it as StyleController.</summary>
    public interface IStyleController
    {
        AppearanceObject Appearance { get; }
        event EventHandler PropertiesChanged;
    }

    public class BaseControl : Control
    {
        UserLookAndFeel lookAndFeel;
        IStyleController styleController;
        ToolTipController toolTipController;
        string toolTip;

        public BaseControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public UserLookAndFeel LookAndFeel => lookAndFeel ?? (lookAndFeel = new UserLookAndFeel());

        public IStyleController StyleController
        {
            get => styleController;
            set
            {
                if (styleController == value) return;
                if (styleController != null) styleController.PropertiesChanged -= OnStyleControllerChanged;
                styleController = value;
                if (styleController != null) styleController.PropertiesChanged += OnStyleControllerChanged;
                OnStyleChanged();
            }
        }

        void OnStyleControllerChanged(object sender, EventArgs e) => OnStyleChanged();

        /// <summary>The appearance of the style controller, if there is one.</summary>
        internal AppearanceObject StyleAppearance => styleController?.Appearance;

        /// <summary>Re-applies colours and fonts after an appearance or the style controller changed.</summary>
        protected internal virtual void OnStyleChanged() => Invalidate();

        public string ToolTip
        {
            get => toolTip;
            set
            {
                toolTip = value;
                (toolTipController ?? ToolTipController.DefaultController).SetToolTip(this, value);
            }
        }

        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set
            {
                if (toolTipController == value) return;
                (toolTipController ?? ToolTipController.DefaultController).Detach(this);
                toolTipController = value;
                (toolTipController ?? ToolTipController.DefaultController).Attach(this);
                if (toolTip != null) ToolTip = toolTip;
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            OnStyleChanged();
        }

        protected override void OnParentFontChanged(EventArgs e)
        {
            base.OnParentFontChanged(e);
            OnStyleChanged();
        }

        /// <summary>Draws a border of the given style around <paramref name="bounds"/>; returns the area inside it.</summary>
        internal static Rectangle DrawBorder(Graphics g, Rectangle bounds, BorderStyles style, Color color)
        {
            if (style == BorderStyles.NoBorder) return bounds;
            using (var pen = new Pen(color.IsEmpty ? SystemColors.ControlDark : color))
                g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            return Rectangle.Inflate(bounds, -1, -1);
        }
    }

    public class BaseStyleControl : BaseControl
    {
        public BaseStyleControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => OnStyleChanged();
        }

        public AppearanceObject Appearance { get; }

        /// <summary>Appearance, then the style controller's, combined.</summary>
        internal AppearanceObject ViewAppearance => AppearanceObject.Combine(Appearance, StyleAppearance);

        protected internal override void OnStyleChanged()
        {
            ViewAppearance.ApplyTo(this);
            base.OnStyleChanged();
        }
    }
}
