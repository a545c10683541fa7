// Stand-ins for the DevExpress.XtraTreeList enumerations, event arguments and handlers (DevExpress is
// served by no registry) that the TreeList raises and the GUI handles: focus, check boxes, cell values
// and styles, custom sorting, drag and drop, and the hit information of a point.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>Where a dragged node goes relative to the node under the mouse.</summary>
    public enum DragInsertPosition { None, AsChildNode, Before, After }

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public enum HitInfoType { None, Empty, Column, Cell, ExpandButton, NodeCheckBox, RowIndicator }

    /// <summary>When the editor buttons of a cell (e.g. a ButtonEdit's) are drawn without the editor being open.</summary>
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedCell, ShowForFocusedRow, ShowOnlyInEditor }

    public enum TreeListState { Regular, Editing, NodeDragging }

    /// <summary>How the lines that join a node to its parent are drawn.</summary>
    public enum LineStyle { None, Percent50, Solid }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }

        public TreeListNode Node { get; }
    }

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }

        public TreeListNode OldNode { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(TreeListColumn oldColumn, TreeListColumn column)
        {
            OldColumn = oldColumn;
            Column = column;
        }

        public TreeListColumn OldColumn { get; }
        public TreeListColumn Column { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    /// <summary>A check box about to change: State is the state it will get; the handler may change it or forbid the change.</summary>
    public class CheckNodeEventArgs : NodeEventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, CheckState prevState, CheckState state) : base(node)
        {
            PrevState = prevState;
            State = state;
        }

        public CheckState PrevState { get; }
        public CheckState State { get; set; }
        public bool CanCheck { get; set; } = true;
    }
    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node)
        {
            Column = column;
            Value = value;
        }

        public TreeListColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>Asks for the order of two nodes by a column whose SortMode is Custom; Result &lt; 0 puts the first one first.</summary>
    public class CompareNodeValuesEventArgs : EventArgs
    {
        public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2, object value1, object value2, TreeListColumn column, SortOrder sortOrder, int result)
        {
            Node1 = node1;
            Node2 = node2;
            NodeValue1 = value1;
            NodeValue2 = value2;
            Column = column;
            SortOrder = sortOrder;
            Result = result;
        }

        public TreeListNode Node1 { get; }
        public TreeListNode Node2 { get; }
        public object NodeValue1 { get; }
        public object NodeValue2 { get; }
        public TreeListColumn Column { get; }
        public SortOrder SortOrder { get; }
        public int Result { get; set; }
    }
    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);

    /// <summary>Lets a handler pick the in-place editor of one cell.</summary>
    public class GetCustomNodeCellEditEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column, RepositoryItem item) : base(node)
        {
            Column = column;
            RepositoryItem = item;
        }

        public TreeListColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    /// <summary>Lets a handler change how one cell is drawn; Appearance is the cell's own copy.</summary>
    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, TreeListColumn column, AppearanceObject appearance) : base(node)
        {
            Column = column;
            Appearance = appearance;
        }

        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    /// <summary>Raised before a node's check box is drawn; a handler that paints it itself sets Handled.</summary>
    public class CustomDrawNodeCheckBoxEventArgs : NodeEventArgs
    {
        public CustomDrawNodeCheckBoxEventArgs(TreeListNode node, GraphicsCache cache, Rectangle bounds, CheckState state) : base(node)
        {
            Cache = cache;
            Bounds = bounds;
            State = state;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public CheckState State { get; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawNodeCheckBoxEventHandler(object sender, CustomDrawNodeCheckBoxEventArgs e);

    /// <summary>A drag over the tree list seen as nodes: the dragged node, the node under the mouse and where the drop would put it.</summary>
    public class DXDragEventArgs : EventArgs
    {
        readonly DragEventArgs source;

        public DXDragEventArgs(DragEventArgs source, TreeListNode node, TreeListNode targetNode, DragInsertPosition position)
        {
            this.source = source;
            Node = node;
            TargetNode = targetNode;
            DragInsertPosition = position;
        }

        public TreeListNode Node { get; }
        public TreeListNode TargetNode { get; }
        public DragInsertPosition DragInsertPosition { get; }
        public IDataObject Data => source.Data;

        /// <summary>The drop effect of the underlying drag event.</summary>
        public DragDropEffects Effect
        {
            get => source.Effect;
            set => source.Effect = value;
        }
    }

    /// <summary>What lies under a point of the tree list.</summary>
    public class TreeListHitInfo
    {
        public TreeListHitInfo(HitInfoType hitInfoType, TreeListNode node, TreeListColumn column, Point point)
        {
            HitInfoType = hitInfoType;
            Node = node;
            Column = column;
            MousePoint = point;
        }

        public HitInfoType HitInfoType { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public Point MousePoint { get; }
    }
}
