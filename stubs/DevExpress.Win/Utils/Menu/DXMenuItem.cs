// Stand-in for DevExpress.Utils.Menu (DevExpress is served by no registry): the items that grid popup
// menus are built from; CreateToolStripItem turns one into a WinForms menu item.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        readonly EventHandler click;

        public DXMenuItem(string caption, EventHandler click = null)
        {
            Caption = caption;
            this.click = click;
        }

        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;

        internal virtual ToolStripItem CreateToolStripItem()
        {
            var item = new ToolStripMenuItem(Caption) { Tag = Tag, Visible = Visible };
            if (click != null) item.Click += (s, e) => click(this, e);
            return item;
        }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem(string caption) : base(caption) { }

        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        internal override ToolStripItem CreateToolStripItem()
        {
            var item = (ToolStripMenuItem)base.CreateToolStripItem();
            foreach (var child in Items) item.DropDownItems.Add(child.CreateToolStripItem());
            return item;
        }
    }

    public class DXMenuItemCollection : IEnumerable<DXMenuItem>
    {
        readonly List<DXMenuItem> items = new List<DXMenuItem>();

        public int Count => items.Count;
        public void Add(DXMenuItem item) => items.Add(item);

        public IEnumerator<DXMenuItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
