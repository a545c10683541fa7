// Stand-ins for DevExpress.XtraEditors.ViewInfo (DevExpress is served by no registry): what a container
// (grid, tree list) needs to draw a cell with its repository item: the value, the bounds and, for
// text editors, the image shown before the text.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo : IDisposable
    {
        public BaseEditViewInfo(RepositoryItem item) { Item = item; }

        public RepositoryItem Item { get; }
        public object EditValue { get; set; }
        public Rectangle Bounds { get; set; }

        /// <summary>Draws the display text of EditValue in Bounds with <paramref name="appearance"/>.</summary>
        public virtual void Draw(Graphics g, AppearanceObject appearance)
        {
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding;
            TextRenderer.DrawText(g, Item.GetDisplayText(EditValue), appearance.GetFont(), Rectangle.Inflate(Bounds, -2, 0),
                appearance.HasForeColor ? appearance.ForeColor : SystemColors.WindowText, flags);
        }

        public void Dispose() { }
    }

    public class TextEditViewInfo : BaseEditViewInfo
    {
        public TextEditViewInfo(RepositoryItemTextEdit item) : base(item)
        {
            ContextImage = item.ContextImage as Bitmap;
        }

        /// <summary>The image drawn before the text.</summary>
        public Bitmap ContextImage { get; set; }

        public override void Draw(Graphics g, AppearanceObject appearance)
        {
            var bounds = Bounds;
            if (ContextImage != null)
            {
                g.DrawImage(ContextImage, bounds.X + 2, bounds.Y + (bounds.Height - ContextImage.Height) / 2, ContextImage.Width, ContextImage.Height);
                Bounds = Rectangle.FromLTRB(bounds.X + ContextImage.Width + 4, bounds.Y, bounds.Right, bounds.Bottom);
            }
            base.Draw(g, appearance);
            Bounds = bounds;
        }
    }
}
