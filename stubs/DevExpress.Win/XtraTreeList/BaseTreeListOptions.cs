// Stand-ins for the parts of DevExpress.XtraTreeList that 025's option classes build on (DevExpress is
// served by no registry): the base of the tree list option sets, the drag, drop and selection modes
// they hold and the localized description attribute they carry (with the localizer it reads). They sit in DevExpress.Win so that 025
// compiles against it; the TreeList control itself is in stubs/DevExpress.XtraTreeList.
using System.ComponentModel;
using DevExpress.Utils.Controls;

namespace DevExpress.XtraTreeList
{
    public class BaseTreeListOptions : BaseOptions
    {
        /// <summary>Announces that the flag <paramref name="name"/> changed to <paramref name="value"/>.</summary>
        protected void BooleanChanged(string name, bool value) => OnChanged(new BaseOptionChangedEventArgs(name, !value, value));
    }

    /// <summary>How many nodes a drag carries: none (dragging off), the focused one, or the selection.</summary>
    public enum DragNodesMode { None, Single, Multiple }

    /// <summary>Where dropped nodes may go: Default and Standard as children or beside the target, Advanced with an insert marker.</summary>
    public enum DropNodesMode { Default, Standard, Advanced }

    public enum TreeListMultiSelectMode { RowSelect, CellSelect }

    /// <summary>The description shown for an option in a designer, taken from TreeListLocalizer.Active by its key.</summary>
    public class DevExpressXtraTreeListLocalizedDescriptionAttribute : DescriptionAttribute
    {
        readonly string key;

        public DevExpressXtraTreeListLocalizedDescriptionAttribute(string key) { this.key = key; }

        public override string Description => Localization.TreeListLocalizer.Active.GetLocalizedString(key);
    }
}

namespace DevExpress.XtraTreeList.Localization
{
    /// <summary>The texts of the tree list; an application replaces Active to translate them. The stand-in ships no resource table, so a text is its key.</summary>
    public class TreeListLocalizer
    {
        public static TreeListLocalizer Active { get; set; } = new TreeListLocalizer();

        public virtual string GetLocalizedString(string key) => key;
    }
}

