// Stand-ins for DevExpress.Utils.Drawing (DevExpress is served by no registry): GraphicsCache wraps the
// Graphics that custom-draw handlers paint on; ObjectPainter draws an ObjectInfoArgs (the grid's row
// indicator, the property description panel).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public GraphicsCache(PaintEventArgs e) : this(e.Graphics) { }

        public Graphics Graphics { get; }

        public void DrawString(string text, Font font, Brush brush, Rectangle bounds, StringFormat format) =>
            Graphics.DrawString(text ?? string.Empty, font, brush, bounds, format);

        public void FillRectangle(Brush brush, Rectangle bounds) => Graphics.FillRectangle(brush, bounds);

        public void Dispose() { }
    }

    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public GraphicsCache Cache { get; set; }
        public Graphics Graphics => Cache?.Graphics;
    }

    public class IndicatorObjectInfoArgs : ObjectInfoArgs
    {
        public IndicatorObjectInfoArgs(bool isRowIndicator) { IsRowIndicator = isRowIndicator; }

        public int ImageIndex { get; set; } = -1;
        public bool IsRowIndicator { get; }
    }

    public abstract class ObjectPainter
    {
        public abstract void DrawObject(ObjectInfoArgs e);

        /// <summary>Lays out the parts of <paramref name="e"/> inside its Bounds and returns the bounds it takes.</summary>
        public virtual Rectangle CalcObjectBounds(ObjectInfoArgs e) => e.Bounds;

        public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs e)
        {
            var previous = e.Cache;
            e.Cache = cache;
            try { painter.DrawObject(e); }
            finally { e.Cache = previous; }
        }
    }
}
