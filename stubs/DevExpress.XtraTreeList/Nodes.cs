// Stand-ins for DevExpress.XtraTreeList.Nodes.TreeListNode, TreeListNodes and the tree list's
// selection (DevExpress is served by no registry). A node stands for one record of the bound data
// source (or holds its own values when it was added unbound); its cell values are read from and
// written to that record through the columns' field names.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        readonly Dictionary<string, object> unboundValues = new Dictionary<string, object>();
        bool expanded;
        CheckState checkState;

        internal TreeListNode(TreeList treeList, int id, object record)
        {
            TreeList = treeList;
            Id = id;
            Record = record;
            Nodes = new TreeListNodes(treeList, this);
        }

        public TreeList TreeList { get; }

        /// <summary>The index of the node's record in the data source.</summary>
        public int Id { get; }

        internal object Record { get; }

        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; }
        public bool HasChildren => Nodes.Count > 0;
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public object Tag { get; set; }

        public bool Focused => TreeList.FocusedNode == this;

        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value) return;
                expanded = value;
                TreeList.OnNodeExpandedChanged(this);
            }
        }

        public CheckState CheckState
        {
            get => checkState;
            set => TreeList.SetNodeCheckState(this, value, false);
        }

        public bool Checked
        {
            get => checkState == CheckState.Checked;
            set => CheckState = value ? CheckState.Checked : CheckState.Unchecked;
        }

        /// <summary>Stores the state without events or the data source (the tree list does the rest).</summary>
        internal void SetCheckStateCore(CheckState state) => checkState = state;

        internal void SetExpandedCore(bool value) => expanded = value;

        /// <summary>The value of a cell: <paramref name="column"/> is a TreeListColumn, a field name or a column index.</summary>
        public object this[object column]
        {
            get => GetValue(column);
            set => SetValue(column, value);
        }

        public object GetValue(object column) => TreeList.GetNodeValue(this, TreeList.ResolveField(column));

        public void SetValue(object column, object value) => TreeList.SetNodeValue(this, TreeList.ResolveColumn(column), TreeList.ResolveField(column), value);

        /// <summary>The text the cell of <paramref name="column"/> shows.</summary>
        public string GetDisplayText(object column) => TreeList.GetNodeDisplayText(this, TreeList.ResolveColumn(column), TreeList.ResolveField(column));

        internal object GetUnboundValue(string field) => unboundValues.TryGetValue(field ?? string.Empty, out var v) ? v : null;

        internal void SetUnboundValue(string field, object value) => unboundValues[field ?? string.Empty] = value;

        /// <summary>Whether <paramref name="node"/> is this node or lies under it.</summary>
        internal bool Contains(TreeListNode node)
        {
            for (var n = node; n != null; n = n.ParentNode)
                if (n == this) return true;
            return false;
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> nodes = new List<TreeListNode>();
        readonly TreeList treeList;

        internal TreeListNodes(TreeList treeList, TreeListNode owner)
        {
            this.treeList = treeList;
            ParentNode = owner;
        }

        public TreeListNode ParentNode { get; }
        public int Count => nodes.Count;
        public TreeListNode this[int index] => nodes[index];
        public TreeListNode FirstNode => nodes.Count > 0 ? nodes[0] : null;
        public TreeListNode LastNode => nodes.Count > 0 ? nodes[nodes.Count - 1] : null;

        public int IndexOf(TreeListNode node) => nodes.IndexOf(node);

        internal void AddCore(TreeListNode node)
        {
            node.ParentNode = ParentNode;
            nodes.Add(node);
        }

        internal void ClearCore() => nodes.Clear();

        internal void Sort(IComparer<TreeListNode> comparer)
        {
            // List.Sort is not stable: equal nodes keep their data source order through the Id tie-break.
            nodes.Sort((a, b) =>
            {
                var r = comparer.Compare(a, b);
                return r != 0 ? r : a.Id.CompareTo(b.Id);
            });
            foreach (var node in nodes) node.Nodes.Sort(comparer);
        }

        public IEnumerator<TreeListNode> GetEnumerator() => nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList
{
    using DevExpress.XtraTreeList.Nodes;

    /// <summary>The selected nodes; without multiple selection it is the focused node.</summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        readonly TreeList treeList;

        internal TreeListMultiSelection(TreeList treeList) { this.treeList = treeList; }

        public int Count => treeList.FocusedNode == null ? 0 : 1;

        public TreeListNode this[int index] => index == 0 && treeList.FocusedNode != null ? treeList.FocusedNode : throw new System.ArgumentOutOfRangeException(nameof(index));

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            if (treeList.FocusedNode != null) yield return treeList.FocusedNode;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
