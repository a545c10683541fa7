// Stand-ins for DevExpress.XtraGrid.Menu (DevExpress is served by no registry): the popup menus a grid view
// shows for its column headers and its group panel. Their items are DXMenuItems whose Tag is the
// GridStringId they were made for; PopupMenuShowing handlers add, hide or replace items before the menu
// is shown as a ContextMenuStrip.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu
    {
        public GridViewMenu(GridView view) { }

        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        /// <summary>Adds an item for <paramref name="id"/> (its text from <paramref name="captionId"/> when given) that runs <paramref name="action"/>.</summary>
        internal DXMenuItem AddItem(GridStringId id, Action action, GridStringId? captionId = null)
        {
            var item = new DXMenuItem(GridLocalizer.Active.GetLocalizedString(captionId ?? id), (s, e) => action()) { Tag = id };
            Items.Add(item);
            return item;
        }

        /// <summary>Shows the visible items at <paramref name="point"/> of <paramref name="control"/>.</summary>
        internal void Show(Control control, Point point)
        {
            var strip = new ContextMenuStrip();
            foreach (var item in Items)
            {
                if (!item.Visible) continue;
                strip.Items.Add(item.CreateToolStripItem());
            }
            strip.Closed += (s, e) => strip.BeginInvoke((Action)strip.Dispose);
            strip.Show(control, point);
        }
    }

    public class GridViewColumnMenu : GridViewMenu
    {
        public GridViewColumnMenu(GridView view, GridColumn column) : base(view) { }
    }
}
