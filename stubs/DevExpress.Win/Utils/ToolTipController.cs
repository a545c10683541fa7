// Stand-in for DevExpress.Utils.ToolTipController (DevExpress is served by no registry): shows hints for
// the controls it is given through a System.Windows.Forms.ToolTip, asks GetActiveObjectInfo (or an
// IToolTipControlClient control) for hints that depend on the mouse position, and gives each control
// its own title.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipController : Component
    {
        static ToolTipController defaultController;
        readonly ToolTip tip = new ToolTip { ShowAlways = true };
        readonly Dictionary<Control, string> titles = new Dictionary<Control, string>();
        readonly HashSet<Control> attached = new HashSet<Control>();
        Control shownFor;
        string shownText;

        public ToolTipController()
        {
            Appearance = new AppearanceObject();
            AppearanceTitle = new AppearanceObject();
            tip.Popup += OnPopup;
        }

        public ToolTipController(IContainer container) : this() { container?.Add(this); }

        /// <summary>The controller that serves controls which have none of their own.</summary>
        internal static ToolTipController DefaultController => defaultController ?? (defaultController = new ToolTipController());

        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceTitle { get; }
        public DefaultBoolean CloseOnClick { get; set; }
        public int InitialDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
        public bool ShowBeak { get; set; }
        public bool ShowShadow { get; set; } = true;
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipType ToolTipType { get; set; }

        public event EventHandler<ToolTipControllerGetActiveObjectInfoEventArgs> GetActiveObjectInfo;

        public void SetToolTip(Control control, string text)
        {
            tip.SetToolTip(control, text);
            if (CloseOnClick != DefaultBoolean.False) { control.MouseDown -= HideOnClick; control.MouseDown += HideOnClick; }
        }

        public void SetTitle(Control control, string title)
        {
            titles[control] = title;
        }

        void HideOnClick(object sender, MouseEventArgs e) => tip.Hide((Control)sender);

        void OnPopup(object sender, PopupEventArgs e)
        {
            tip.ToolTipTitle = e.AssociatedControl != null && titles.TryGetValue(e.AssociatedControl, out var title) ? title : string.Empty;
            if (Appearance.HasBackColor) tip.BackColor = Appearance.BackColor;
            if (Appearance.HasForeColor) tip.ForeColor = Appearance.ForeColor;
        }

        /// <summary>Makes the controller follow the mouse over <paramref name="control"/> and ask for position-dependent hints.</summary>
        internal void Attach(Control control)
        {
            if (!attached.Add(control)) return;
            control.MouseMove += OnControlMouseMove;
            control.MouseLeave += OnControlMouseLeave;
        }

        internal void Detach(Control control)
        {
            if (!attached.Remove(control)) return;
            control.MouseMove -= OnControlMouseMove;
            control.MouseLeave -= OnControlMouseLeave;
            tip.SetToolTip(control, null);
        }

        void OnControlMouseMove(object sender, MouseEventArgs e)
        {
            var control = (Control)sender;
            ToolTipControlInfo info = null;
            if (GetActiveObjectInfo != null)
            {
                var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, e.Location);
                GetActiveObjectInfo(this, args);
                info = args.Info;
            }
            if (info == null && control is IToolTipControlClient client && client.ShowToolTips)
                info = client.GetObjectInfo(e.Location);
            if (info == null || string.IsNullOrEmpty(info.Text))
            {
                if (shownFor == control) { tip.Hide(control); shownFor = null; shownText = null; }
                return;
            }
            if (shownFor == control && shownText == info.Text) return;
            shownFor = control;
            shownText = info.Text;
            var at = ToolTipLocation == ToolTipLocation.Right ? new Point(e.X + 16, e.Y) : new Point(e.X, e.Y + 20);
            tip.ToolTipTitle = titles.TryGetValue(control, out var title) ? title : string.Empty;
            tip.Show(info.Text, control, at);
        }

        void OnControlMouseLeave(object sender, EventArgs e)
        {
            if (shownFor != sender) return;
            tip.Hide((Control)sender);
            shownFor = null;
            shownText = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A control that tells a ToolTipController which hint belongs to a point.</summary>
    public interface IToolTipControlClient
    {
        bool ShowToolTips { get; }
        ToolTipControlInfo GetObjectInfo(Point point);
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object @object, string text)
        {
            Object = @object;
            Text = text;
        }

        public object Object { get; }
        public string Text { get; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl, Point controlMousePosition)
        {
            SelectedControl = selectedControl;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    /// <summary>Stand-in for DevExpress.Utils.SuperToolTip; the GUI only passes null for it.</summary>
    public class SuperToolTip
    {
    }
}
