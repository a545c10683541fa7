// Stand-ins for small DevExpress.Utils types (DevExpress is served by no registry): mouse arguments that
// can be marked handled, hyperlink click arguments, key shortcuts and a float point. HideException lets an event handler cancel the default processing.
using System;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Thrown by an event handler to stop the control's default processing of that event; the
    /// control that raised the event catches it.
    /// </summary>
    public class HideException : Exception
    {
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        readonly MouseEventArgs source;
        bool handled;

        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }

        DXMouseEventArgs(MouseEventArgs source) : base(source.Button, source.Clicks, source.X, source.Y, source.Delta) { this.source = source; }

        /// <summary>Marks the event handled; for a wheel event this also stops the default scrolling.</summary>
        public bool Handled
        {
            get => handled;
            set
            {
                handled = value;
                if (source is HandledMouseEventArgs h) h.Handled = value;
            }
        }

        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e) => e as DXMouseEventArgs ?? new DXMouseEventArgs(e);
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }
    }

    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }

        public Keys Key { get; }
    }

    /// <summary>Stand-in for DevExpress.Utils.PointFloat: report control positions.</summary>
    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }

        public float X { get; set; }
        public float Y { get; set; }
    }
}
