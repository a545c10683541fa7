// Stand-ins for small DevExpress.Utils types (DevExpress is served by no registry): mouse arguments that
// can be marked handled, hyperlink click arguments, key shortcuts and a float point.
using System;
using System.Windows.Forms;

namespace DevExpress.Utils
{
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
