// Part of the stand-in for DevExpress.XtraGrid.Views.Layout.LayoutView (DevExpress is served by no
// registry): the scrolling control that places and paints a layout view's cards, tells which card and
// field lie under a point, focuses the card clicked, and raises the view's mouse events in GridControl
// coordinates.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;

namespace DevExpress.XtraGrid.Views.Layout
{
    internal sealed class LayoutViewControl : ScrollableControl
    {
        readonly LayoutView view;

        public LayoutViewControl(LayoutView view)
        {
            this.view = view;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            view.HookControlEvents(this);
        }

        public void UpdateFromView()
        {
            var appearance = view.Appearance.ViewBackground;
            BackColor = appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty ? appearance.BackColor : SystemColors.Window;
            var scroll = view.OptionsBehavior.ScrollVisibility != ScrollVisibility.Never;
            AutoScroll = scroll;
            if (scroll) AutoScrollMinSize = ContentSize(ClientSize.Width);
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (AutoScroll) AutoScrollMinSize = ContentSize(ClientSize.Width);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (view.BorderStyle != BorderStyles.NoBorder)
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        /// <summary>How many cards stand side by side in a view this wide: several for MultiColumn, else one.</summary>
        int CardsPerLine(int width, Size card) =>
            view.OptionsView.ViewMode == LayoutViewMode.MultiColumn ? Math.Max(1, (width - view.CardHorzInterval) / Math.Max(1, card.Width + view.CardHorzInterval)) : 1;

        Size CardSizeFor(int width)
        {
            var card = view.CardSize();
            if (view.OptionsView.ViewMode == LayoutViewMode.SingleRecord && view.OptionsSingleRecordMode.StretchCardToViewWidth)
                card.Width = Math.Max(card.Width, width - 2 * view.CardHorzInterval);
            return card;
        }

        /// <summary>The cards' bounds (content coordinates), in row order.</summary>
        List<Rectangle> CardBounds(int width)
        {
            var result = new List<Rectangle>();
            var count = view.OptionsView.ViewMode == LayoutViewMode.SingleRecord ? Math.Min(1, view.RowCount) : view.RowCount;
            var card = CardSizeFor(width);
            var perLine = CardsPerLine(width, card);
            for (int i = 0; i < count; i++)
            {
                int line = i / perLine, pos = i % perLine;
                var x = view.CardHorzInterval + pos * (card.Width + view.CardHorzInterval);
                var y = view.CardVertInterval + line * (card.Height + view.CardVertInterval);
                result.Add(new Rectangle(x, y, card.Width, card.Height));
            }
            return result;
        }

        /// <summary>Size of all the cards, for a view <paramref name="width"/> wide.</summary>
        public Size ContentSize(int width)
        {
            var cards = CardBounds(width);
            if (cards.Count == 0) return Size.Empty;
            return new Size(cards.Max(c => c.Right) + view.CardHorzInterval, cards.Max(c => c.Bottom) + view.CardVertInterval);
        }

        int CardHandle(int index) =>
            view.OptionsView.ViewMode == LayoutViewMode.SingleRecord ? (view.IsDataRow(view.FocusedRowHandle) ? view.FocusedRowHandle : 0) : view.GetVisibleRowHandle(index);

        Point ScrollOffset => AutoScroll ? AutoScrollPosition : Point.Empty;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var cards = CardBounds(ClientSize.Width);
            var offset = ScrollOffset;
            var fields = view.CardFields();
            var cache = new GraphicsCache(g);
            for (int i = 0; i < cards.Count; i++)
            {
                var bounds = cards[i];
                bounds.Offset(offset);
                if (!bounds.IntersectsWith(e.ClipRectangle)) continue;
                var handle = CardHandle(i);
                var appearance = AppearanceObject.Combine(view.Appearance.Card);
                void DefaultDraw()
                {
                    CellPainter.DrawBackground(g, bounds, appearance, SystemColors.Window);
                    if (view.OptionsView.ShowCardCaption || view.OptionsView.ShowCardBorderIfCaptionHidden)
                        g.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }
                var args = new LayoutViewCustomDrawCardBackgroundEventArgs(cache, bounds, appearance, handle, DefaultDraw);
                view.RaiseCustomDrawCardBackground(args);
                if (!args.Handled && !args.DefaultDrawn) DefaultDraw();
                var content = new Point(bounds.X + 1, bounds.Y + 1);
                if (view.OptionsView.ShowCardCaption)
                {
                    var caption = AppearanceObject.Combine(handle == view.FocusedRowHandle ? view.Appearance.FocusedCardCaption : null, view.Appearance.CardCaption);
                    var captionBounds = new Rectangle(bounds.X + 1, bounds.Y + 1, bounds.Width - 2, view.CaptionHeight);
                    CellPainter.DrawBackground(g, captionBounds, caption, SystemColors.Control);
                    CellPainter.DrawText(g, Rectangle.Inflate(captionBounds, -4, 0), "Record " + (view.GetVisibleIndex(handle) + 1), caption, Font);
                    content.Y += view.CaptionHeight;
                }
                foreach (var field in fields) PaintField(g, field, new Point(content.X + field.CardOffset.X, content.Y + field.CardOffset.Y), handle);
            }
        }

        void PaintField(Graphics g, LayoutViewField field, Point at, int handle)
        {
            var column = field.Column;
            var bounds = new Rectangle(at, field.Size);
            var valueBounds = Rectangle.Inflate(bounds, -2, -2);
            if (field.TextVisible && column.OptionsColumn.ShowCaption)
            {
                var captionAppearance = view.Appearance.FieldCaption;
                var textWidth = field.TextSize.Width > 0 ? field.TextSize.Width : TextRenderer.MeasureText(column.Caption + ":", captionAppearance.GetFont(Font)).Width;
                CellPainter.DrawText(g, new Rectangle(valueBounds.X, valueBounds.Y, textWidth, valueBounds.Height), field.Text.Length > 0 ? field.Text : column.Caption + ":", captionAppearance, Font);
                valueBounds = Rectangle.FromLTRB(valueBounds.X + textWidth + field.TextToControlDistance, valueBounds.Y, valueBounds.Right, valueBounds.Bottom);
            }
            var item = view.RepositoryItemFor(handle, column);
            var value = view.GetRowCellValue(handle, column);
            var appearance = AppearanceObject.Combine(column.AppearanceCell, view.Appearance.FieldValue);
            var text = view.GetDisplayText(view.GetDataSourceRowIndex(handle), column, value, item);
            var state = g.Save();
            g.SetClip(bounds);
            if (value is Image image) CellPainter.DrawImage(g, valueBounds, image, XtraEditors.Repository.PictureSizeMode.Clip, field.ImageAlignment);
            else CellPainter.DrawValue(g, valueBounds, item, value, text, appearance, Font);
            g.Restore(state);
        }

        public LayoutViewHitInfo CalcHitInfo(Point gridPoint)
        {
            var info = new LayoutViewHitInfo();
            var p = view.ToViewPoint(gridPoint);
            if (!ClientRectangle.Contains(p)) return info;
            var content = new Point(p.X - ScrollOffset.X, p.Y - ScrollOffset.Y);
            var cards = CardBounds(ClientSize.Width);
            for (int i = 0; i < cards.Count; i++)
            {
                if (!cards[i].Contains(content)) continue;
                info.InCard = true;
                info.RowHandle = CardHandle(i);
                var origin = new Point(cards[i].X + 1, cards[i].Y + 1 + (view.OptionsView.ShowCardCaption ? view.CaptionHeight : 0));
                foreach (var field in view.CardFields())
                {
                    var bounds = new Rectangle(origin.X + field.CardOffset.X, origin.Y + field.CardOffset.Y, field.Size.Width, field.Size.Height);
                    if (!bounds.Contains(content)) continue;
                    info.InField = true;
                    break;
                }
                break;
            }
            return info;
        }

        public void ScrollToCard(int handle)
        {
            Invalidate();
            if (!AutoScroll) return;
            var index = view.GetVisibleIndex(handle);
            var cards = CardBounds(ClientSize.Width);
            if (index < 0 || index >= cards.Count) return;
            var card = cards[index];
            var visible = new Rectangle(-AutoScrollPosition.X, -AutoScrollPosition.Y, ClientSize.Width, ClientSize.Height);
            if (!visible.Contains(card)) AutoScrollPosition = new Point(card.X, card.Y);
        }

        public Rectangle ViewBoundsInGrid => view.GridControl == null ? Bounds : view.GridControl.RectangleToClient(RectangleToScreen(ClientRectangle));

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var args = view.ToGridArgs(e);
            view.RaiseMouseDown(args);
            if (args.Handled) return;
            base.OnMouseDown(e);
            Focus();
            var hit = CalcHitInfo(args.Location);
            // A click here only focuses the card. Unlike an editable DevExpress layout view, the
            // stub opens no in-place editor in the field that was hit, and values are only
            // painted.
            if (hit.InCard && view.IsDataRow(hit.RowHandle)) view.FocusedRowHandle = hit.RowHandle;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            var args = view.ToGridArgs(e);
            view.RaiseMouseUp(args);
            if (!args.Handled) base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            var args = view.ToGridArgs(e);
            view.RaiseMouseMove(args);
            if (!args.Handled) base.OnMouseMove(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            view.RaiseClick();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            view.RaiseDoubleClick();
        }

        protected override bool IsInputKey(Keys keyData) =>
            (keyData & Keys.KeyCode) == Keys.Up || (keyData & Keys.KeyCode) == Keys.Down || (keyData & Keys.KeyCode) == Keys.Left || (keyData & Keys.KeyCode) == Keys.Right || base.IsInputKey(keyData);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right) { view.MoveNext(); e.Handled = true; }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left) { view.MovePrev(); e.Handled = true; }
            else if (e.KeyCode == Keys.Home) { view.MoveFirst(); e.Handled = true; }
            else if (e.KeyCode == Keys.End) { view.MoveLast(); e.Handled = true; }
        }
    }
}
