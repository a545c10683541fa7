/*
 * Shows a hierarchy of computer groups in a tree list bound to a DataTable through its id and
 * parent-id columns, and turns user actions into calls on delegates supplied by the owner. The
 * constructor stores the move, rename, rename-check, member-move and delete delegates. SetSource
 * then binds the data and stores the callback that runs whenever focus moves to another group.
 * Name editing opens only through ShowNameEditor, which sets a one-shot flag that the
 * ShowingEditor handler consumes. Drag handlers decide whether a group, or a list of computers or
 * users, may be dropped, and the drop handler forwards the move to the delegates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using BranoMex.Entities.Db.System;

namespace FenlaVio.Screens.ClientSettings
{
    /// <summary>
    /// FocusedNodeChanged invokes the callback stored by SetSource, so SetSource has to run before
    /// the tree raises focus events that reach a data row.
    /// </summary>
    public class HierarchicSettingControl : FenlaVio.Screens.Common.Screen
    {
        /// <summary>
        /// GROUP_ID_NAME is the tree's key field and PARENT_ID_NAME its parent field, both set in
        /// InitializeComponent, so the bound table must hold both as long values for the casts in
        /// the handlers to succeed.
        /// </summary>
        public const string GROUP_ID_NAME = "ComputerGroupId";
        public const string PARENT_ID_NAME = "ParentComputerGroupId";
        public const string GROUP_NAME = "Group";
        public const string MEMBERS_NAME = "Members";
        public const string PARENT_GROUP_POSITION_NAME = "ParentGroupPosition";

        /// <summary>
        /// Called on a group drop with the dragged group id, the new parent id and the dragged
        /// row's ParentGroupPosition value.
        /// </summary>
        readonly Action<long, long, long> _moveGroup;
        readonly Action<long, string> _renameGroup;
        /// <summary>
        /// Returns an error text for a proposed name, or null when the rename may go ahead.
        /// </summary>
        readonly Func<long, string, string> _canBeRenamed;
        /// <summary>
        /// Receives the dropped computers or users as plain objects, plus the target group id.
        /// </summary>
        readonly Action<IList<object>, long> _moveMembers;
        readonly Action _deleteGroup;
        /// <summary>
        /// One-shot permission for the next ShowingEditor event. Only ShowNameEditor sets it, and
        /// it is cleared as soon as it is used, so a plain click on a cell never opens the editor.
        /// </summary>
        private bool _isShowEditor = false;
        /// <summary>
        /// Receives the id of each newly focused group.
        /// </summary>
        private Action<long> _changeSettings;

        private PanelControl pMain;
        private TreeList tlGroups;
        private RepositoryItemButtonEdit repositoryItemViewButtonEdit;
        private IContainer components = null;

        public HierarchicSettingControl(FenlaVio.Screens.Common.ScreenController screenController,
            Action<long, long, long> moveGroup,
            Action<long, string> renameGroup,
            Func<long, string, string> canBeRenamed,
            Action<IList<object>, long> moveMembers,
            Action deleteGroup)
            : base(screenController.GuiContext)
        {
            ScreenController = screenController;
            _moveGroup = moveGroup;
            _renameGroup = renameGroup;
            _canBeRenamed = canBeRenamed;
            _moveMembers = moveMembers;
            _deleteGroup = deleteGroup;
            InitializeComponent();
            tlGroups.ShowCustomizationForm += new EventHandler(TlGroups_ShowCustomizationForm);
            // Nodes whose parent value equals -10 become root nodes; the drag checks below compare
            // against the same value.
            tlGroups.RootValue = -10L;

        }

        private void TlGroups_ShowCustomizationForm(object sender, EventArgs e)
        {
            // Reapplies the default border effect each time the column customization form opens.
            tlGroups.CustomizationForm.FormBorderEffect = FormBorderEffect.Default;
        }

        public TreeList TreeList { get { return tlGroups; } }

        /// <summary>
        /// Binds the table, hides the position column and switches the Group column to custom
        /// sorting, so tlGroups_CompareNodeValues decides the order. All columns indexed here must
        /// exist in the bound data.
        /// </summary>
        public void SetSource(object groups, Action<long> action)
        {
            _changeSettings = action;
            tlGroups.DataSource = groups;
            tlGroups.Columns[PARENT_GROUP_POSITION_NAME].Visible = false;
            tlGroups.Columns[GROUP_NAME].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            tlGroups.Columns[GROUP_NAME].SortOrder = SortOrder.Ascending;

            _changeSettings = action;

            // Every level is expanded after binding, so the whole hierarchy is visible at once.
            tlGroups.ExpandAll();

            tlGroups.Columns[MEMBERS_NAME].Width = 40;
        }

        private void tlGroups_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (_isShowEditor)
            {
                _isShowEditor = false;
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void tlGroups_DoubleClick(object sender, EventArgs e)
        {
             TreeList tl = sender as TreeList;
            Point tlPnt = tl.PointToClient(Control.MousePosition);
            // Hit-tests the cursor so that only a double click on a Group cell of an actual node
            // starts a rename; expand on double click is turned off in InitializeComponent.
            TreeListHitInfo tlHitInfo = tl.CalcHitInfo(tlPnt);
            if (tlHitInfo.Column != null && tlHitInfo.Column.FieldName == GROUP_NAME && tlHitInfo.Node != null)
                ShowNameEditor();
        }

        /// <summary>
        /// Shared by double click and F2. Focuses the Group column of the focused node and, unless
        /// the node's id is -9 or -8, raises the flag and opens the editor, so those two rows can't
        /// be renamed.
        /// </summary>
        public void ShowNameEditor()
        {
            if (tlGroups.FocusedNode != null)
            {
                tlGroups.FocusedColumn = tlGroups.Columns[GROUP_NAME];
                DataRowView drv = tlGroups.GetDataRecordByNode(tlGroups.FocusedNode) as DataRowView;
                if (drv != null)
                {
                    long groupId = (long)drv.Row[GROUP_ID_NAME];
                    if (groupId != -9L && groupId != -8L)
                    {
                        _isShowEditor = true;
                        TreeList.ShowEditor();
                    }
                }
            }
        }

        /// <summary>
        /// Move and Copy both show the arrow and None shows the no-entry cursor; any other effect
        /// value leaves the cursor as it is.
        /// </summary>
        private void SetDragCursor(DragDropEffects e)
        {
            if (e == DragDropEffects.Move)
                tlGroups.Cursor = System.Windows.Forms.Cursors.Arrow;

            if (e == DragDropEffects.Copy)
                tlGroups.Cursor = System.Windows.Forms.Cursors.Arrow;

            if (e == DragDropEffects.None)
                tlGroups.Cursor = System.Windows.Forms.Cursors.No;
        }

        private void SetDefaultCursor()
        {
            tlGroups.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Runs on every mouse move during a drag. A dragged group may move only if all of these
        /// hold: the target is another group that is not already its parent; the dragged id is not
        /// 0, -9 or -8; and the target is neither the dragged group nor one of its descendants.
        /// Without a dragged node, a drop onto a node is allowed when the data holds a List of
        /// Computer or User.
        /// </summary>
        private void tlGroups_DragOver(object sender, DragEventArgs e)
        {
            bool canMove = false;

            DXDragEventArgs args = tlGroups.GetDXDragEventArgs(e);
            if (args.Node != null && args.TargetNode != null)
            {
                DataRowView dragged = tlGroups.GetDataRecordByNode(args.Node) as DataRowView;
                DataRowView newParent = tlGroups.GetDataRecordByNode(args.TargetNode) as DataRowView;

                if (dragged != null && newParent != null)
                {
                    if ((long)dragged.Row[GROUP_ID_NAME] != (long)newParent.Row[GROUP_ID_NAME])
                    {
                        if ((long)dragged.Row[PARENT_ID_NAME] != (long)newParent.Row[GROUP_ID_NAME])
                        {
                            long draggedId = (long)dragged.Row[GROUP_ID_NAME];
                            if (draggedId != 0L && draggedId != -9L && draggedId != -8L)
                            {
                                if (!IsDirectChild(tlGroups.DataSource as DataTable, draggedId, (long)newParent.Row[GROUP_ID_NAME]))
                                {
                                    canMove = true;
                                }

                                // Dropping before a top-level node would give the group the parent
                                // value -10 in tlGroups_DragDrop, making it a root, so that case
                                // is refused.
                                if (canMove && args.DragInsertPosition == DragInsertPosition.Before && (long)newParent.Row[PARENT_ID_NAME] == -10L)
                                {
                                    canMove = false;
                                }
                            }
                        }

                        // New pc can not be target
                        long tartetGroupId = (long)newParent.Row[GROUP_ID_NAME];
                        if (tartetGroupId == -9L || tartetGroupId == -8L)
                        {
                            canMove = false;
                        }
                    }
                }
            }
            else if (args.TargetNode != null)
            {
                object computers = e.Data.GetData(typeof(List<Computer>));
                if (computers != null)
                    canMove = true;
                else
                {
                    object users = e.Data.GetData(typeof(List<User>));
                    if (users != null)
                        canMove = true;
                }
            }

            // The chosen effect also sets the cursor.
            args.Effect = canMove ? DragDropEffects.Move : DragDropEffects.None;
            SetDragCursor(args.Effect);
        }

        /// <summary>
        /// Walks up the parent chain from the target and returns true if it meets the dragged id,
        /// so the result covers the target itself and any depth below the dragged group. Example:
        /// chain 7 → 4 → 2 → -10 with dragged 4 gives: 7 is not 4, its parent 4 matches, so the
        /// result is true. The walk stops at 0 or -10, and Rows.Find needs the table's primary key
        /// on the group id.
        /// </summary>
        private bool IsDirectChild(DataTable source, long draggedId, long newParentId)
        {
            if (newParentId == 0L || newParentId == -10L)
                return false;

            if (newParentId == draggedId)
                return true;

            var newParent = source.Rows.Find(newParentId);
            long temp = (long)newParent[PARENT_ID_NAME];
            return IsDirectChild(source, draggedId, temp);
        }

        private void tlGroups_DragLeave(object sender, EventArgs e)
        {
            SetDefaultCursor();
        }

        /// <summary>
        /// Takes the dragged node from the drag data and the target from a hit test at the drop
        /// point. For a group, AsChildNode makes the target the new parent, while Before and After
        /// use the target's own parent, so the group becomes its sibling. Otherwise the dropped
        /// computers or users are copied into a List&lt;object&gt; and moved to the target group.
        /// </summary>
        private void tlGroups_DragDrop(object sender, DragEventArgs e)
        {
            SetDefaultCursor();

            TreeList tl = sender as TreeList;

            // DragEventArgs carries screen coordinates, so they are converted before hit testing.
            Point tlPnt = tl.PointToClient(new Point(e.X, e.Y));
            TreeListNode focusedNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            TreeListNode targetNode = tl.CalcHitInfo(tlPnt).Node;

            DataRowView dragged = tlGroups.GetDataRecordByNode(focusedNode) as DataRowView;
            DataRowView newParent = tlGroups.GetDataRecordByNode(targetNode) as DataRowView;

            if (dragged != null && newParent != null)
            {
                DXDragEventArgs args = tlGroups.GetDXDragEventArgs(e);
                long parentId;
                switch (args.DragInsertPosition)
                {
                    case DragInsertPosition.AsChildNode:
                        parentId = (long)(newParent[GROUP_ID_NAME]);
                        break;
                    default:
                        parentId = (long)(newParent[PARENT_ID_NAME]);
                        break;
                }
                // The position passed is the dragged row's own ParentGroupPosition value, not one
                // worked out from the drop point.
                _moveGroup((long)dragged[GROUP_ID_NAME], parentId, (long)dragged[PARENT_GROUP_POSITION_NAME]);
            }
            else
            {
                object computers = e.Data.GetData(typeof(List<Computer>));
                if (computers != null)
                {
                    _moveMembers(new List<object>(computers as List<Computer>), (long)(newParent[GROUP_ID_NAME]));
                }
                else
                {
                    object users = e.Data.GetData(typeof(List<User>));
                    if (users != null)
                    {
                        _moveMembers(new List<object>(users as List<User>), (long)(newParent[GROUP_ID_NAME]));
                    }
                }
            }
        }

        private void tlGroups_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Lets the system show its standard drag cursors during the drag.
            e.UseDefaultCursors = true;
        }

        /// <summary>
        /// Passes the focused row's first column value to the SetSource callback, so the group id
        /// must be the table's first column and hold a long.
        /// </summary>
        private void tlGroups_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            TreeListNode node = e.Node;

            var value = tlGroups.GetDataRecordByNode(node);
            var drv = value as DataRowView;
            if (drv != null)
            {
                var row = drv.Row;
                object[] values = row.ItemArray;

                Int64 groupId = (Int64)values[0];

                _changeSettings(groupId);
            }
        }

        private void tlGroups_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // Only the Members column gets the button editor with the right-arrow glyph; other
            // columns keep their default editors.
            if (e.Column.FieldName == MEMBERS_NAME)
                e.RepositoryItem = repositoryItemViewButtonEdit;
        }

        /// <summary>
        /// Runs after validation has passed and hands the row's first-column id and the new text to
        /// the rename delegate.
        /// </summary>
        private void tlGroups_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            TreeListNode node = e.Node;

            var value = tlGroups.GetDataRecordByNode(node);
            var drv = value as DataRowView;
            if (drv != null)
            {
                var row = drv.Row;
                object[] values = row.ItemArray;

                Int64 groupId = (Int64)values[0];

                _renameGroup(groupId, e.Value as string);
            }
        }

        private void tlGroups_DragEnter(object sender, DragEventArgs e)
        {
            // Sets the effect to None for the -9 and -8 rows as soon as the drag enters; DragOver
            // recomputes the effect on each move.
            DXDragEventArgs args = tlGroups.GetDXDragEventArgs(e);
            if (args.Node != null)
            {
                DataRowView draggedRow = tlGroups.GetDataRecordByNode(args.Node) as DataRowView;
                if (draggedRow != null)
                {
                    long draggedId = (long)draggedRow.Row[GROUP_ID_NAME];
                    if (draggedId == -9L || draggedId == -8L)
                        args.Effect = DragDropEffects.None;
                }
            }
        }

        /// <summary>
        /// Only a column whose Name is colGroup is handled; other columns use the default
        /// comparison. In ascending order a "New computers" value compares as smaller than any
        /// other value, and in descending order as larger. Other names compare ordinally, so case
        /// matters: "Zeta" sorts before "alpha".
        /// </summary>
        private void tlGroups_CompareNodeValues(object sender, DevExpress.XtraTreeList.CompareNodeValuesEventArgs e)
        {
            if (e.Column.Name == "colGroup")
            {
                string strData1 = e.NodeValue1 as string;
                string strData2 = e.NodeValue2 as string;
                if (strData1 == "New computers" || strData2 == "New computers")
                    e.Result = (e.SortOrder == SortOrder.Ascending) ?
                    ((strData1 == "New computers") ? -1 : 1) : ((strData1 == "New computers") ? 1 : -1);
                else
                    e.Result = String.Compare(strData1, strData2, StringComparison.Ordinal);
            }
        }

        /// <summary>
        /// Asks _canBeRenamed about the focused row's id and the typed text. A non-null message is
        /// shown and the value is marked invalid, and tlGroups_InvalidValueException then sets
        /// Ignore so the control adds no error display of its own.
        /// </summary>
        private void tlGroups_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            TreeListNode node = tlGroups.FocusedNode;

            var value = tlGroups.GetDataRecordByNode(node);
            var drv = value as DataRowView;
            if (drv != null)
            {
                var row = drv.Row;
                object[] values = row.ItemArray;

                Int64 groupId = (Int64)values[0];
                string errRes = _canBeRenamed(groupId, e.Value as string);
                if (errRes != null)
                {
                    ScreenController.GuiContext.ShowError(errRes);
                    e.Valid = false;
                }
            }
        }

        private void tlGroups_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ExceptionMode = ExceptionMode.Ignore;
        }

        /// <summary>
        /// Paints the Group cell of the -9 and -8 rows blue, and bold when their Members value is
        /// above zero; Members must hold a long for the cast.
        /// </summary>
        private void tlGroups_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Column.FieldName == GROUP_NAME)
            {
                DataRowView row = tlGroups.GetDataRecordByNode(e.Node) as DataRowView;
                if (row != null)
                {
                    long value = (long)row.Row[GROUP_ID_NAME];
                    if (value == -9L || value == -8L)
                    {
                        e.Appearance.ForeColor = Color.FromArgb(35, 109, 214);
                        if ((long)row.Row[MEMBERS_NAME] > 0)
                            e.Appearance.FontStyleDelta = FontStyle.Bold;
                    }
                }
            }
        }

        private void tlGroups_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                ShowNameEditor();
                e.Handled = true;
            }
        }

        private void tlGroups_MouseUp(object sender, MouseEventArgs e)
        {
            TreeList tl = sender as TreeList;
            // Only in the regular state, not while editing or dragging, does a right click on a
            // cell first focus that node so the context menu acts on it. The tree's
            // ContextMenuStrip must be set for Show to work.
            if (tl != null && e.Button == MouseButtons.Right && tl.State == TreeListState.Regular)
            {
                Point mousePosition = Control.MousePosition;
                Point loc = tl.PointToClient(mousePosition);
                TreeListHitInfo info = tl.CalcHitInfo(loc);
                if (info.HitInfoType == HitInfoType.Cell)
                {
                    tl.FocusedNode = info.Node;
                    tl.ContextMenuStrip.Show(Control.MousePosition);
                }
            }
        }

        private void TlGroups_KeyUp(object sender, KeyEventArgs e)
        {
            // The delete delegate takes no id, so the owner has to find the current group itself,
            // for example from TreeList.FocusedNode.
            if (e.KeyCode == Keys.Delete)
                _deleteGroup();
        }

        /// <summary>
        /// Looks the node up by its key, the group id; an unknown id leaves focus unchanged.
        /// Focusing a node raises FocusedNodeChanged and so the settings callback.
        /// </summary>
        public void ChangeGroup(long groupId)
        {
            TreeListNode gn = tlGroups.FindNodeByKeyID(groupId);
            if (gn != null)
                this.TreeList.FocusedNode = gn; 
        }

        /// <summary>
        /// Convert.ToInt64 accepts any numeric column type, unlike the direct casts used elsewhere;
        /// a DBNull value makes it throw.
        /// </summary>
        public long GetParentId(DataRow row)
        {
            return Convert.ToInt64(row[PARENT_ID_NAME]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel and the tree and wires every tree event handler. The key and parent
        /// field names set here are what turn the flat table into a hierarchy.
        /// </summary>
        private void InitializeComponent()
        {
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            this.pMain = new PanelControl();
            this.tlGroups = new TreeList();
            this.repositoryItemViewButtonEdit = new RepositoryItemButtonEdit();
            ((ISupportInitialize)(this.pMain)).BeginInit();
            this.pMain.SuspendLayout();
            ((ISupportInitialize)(this.tlGroups)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemViewButtonEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // pMain
            // 
            this.pMain.Appearance.Font = new Font("Segoe UI", 10.5F);
            this.pMain.Appearance.Options.UseFont = true;
            this.pMain.BorderStyle = BorderStyles.NoBorder;
            this.pMain.Controls.Add(this.tlGroups);
            this.pMain.Dock = DockStyle.Fill;
            this.pMain.Location = new Point(0, 0);
            this.pMain.Margin = new Padding(3, 4, 3, 4);
            this.pMain.Name = "pMain";
            this.pMain.Size = new Size(563, 356);
            this.pMain.TabIndex = 0;
            // 
            // tlGroups
            // 
            this.tlGroups.Appearance.EvenRow.Font = new Font("Segoe UI", 10.5F);
            this.tlGroups.Appearance.EvenRow.ForeColor = Color.FromArgb(64, 64, 64);
            this.tlGroups.Appearance.EvenRow.Options.UseFont = true;
            this.tlGroups.Appearance.EvenRow.Options.UseForeColor = true;
            this.tlGroups.Appearance.FocusedCell.BackColor = Color.FromArgb(217, 239, 255);
            this.tlGroups.Appearance.FocusedCell.Font = new Font("Segoe UI", 10.5F);
            this.tlGroups.Appearance.FocusedCell.ForeColor = Color.FromArgb(64, 64, 64);
            this.tlGroups.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tlGroups.Appearance.FocusedCell.Options.UseFont = true;
            this.tlGroups.Appearance.FocusedCell.Options.UseForeColor = true;
            this.tlGroups.Appearance.FocusedRow.BackColor = Color.FromArgb(217, 239, 255);
            this.tlGroups.Appearance.FocusedRow.Font = new Font("Segoe UI", 10.5F);
            this.tlGroups.Appearance.FocusedRow.ForeColor = Color.FromArgb(64, 64, 64);
            this.tlGroups.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlGroups.Appearance.FocusedRow.Options.UseFont = true;
            this.tlGroups.Appearance.FocusedRow.Options.UseForeColor = true;
            this.tlGroups.Appearance.GroupButton.BackColor = Color.Gray;
            this.tlGroups.Appearance.GroupButton.BackColor2 = Color.Gray;
            this.tlGroups.Appearance.GroupButton.Options.UseBackColor = true;
            this.tlGroups.Appearance.HeaderPanel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.tlGroups.Appearance.HeaderPanel.ForeColor = Color.FromArgb(64, 64, 64);
            this.tlGroups.Appearance.HeaderPanel.Options.UseFont = true;
            this.tlGroups.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.tlGroups.Appearance.HeaderPanelBackground.Font = new Font("Segoe UI", 8.25F);
            this.tlGroups.Appearance.HeaderPanelBackground.ForeColor = Color.FromArgb(64, 64, 64);
            this.tlGroups.Appearance.HeaderPanelBackground.Options.UseFont = true;
            this.tlGroups.Appearance.HeaderPanelBackground.Options.UseForeColor = true;
            this.tlGroups.Appearance.HideSelectionRow.BackColor = Color.FromArgb(217, 239, 255);
            this.tlGroups.Appearance.HideSelectionRow.ForeColor = Color.FromArgb(64, 64, 64);
            this.tlGroups.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.tlGroups.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.tlGroups.Appearance.OddRow.Font = new Font("Segoe UI", 10.5F);
            this.tlGroups.Appearance.OddRow.ForeColor = Color.FromArgb(64, 64, 64);
            this.tlGroups.Appearance.OddRow.Options.UseFont = true;
            this.tlGroups.Appearance.OddRow.Options.UseForeColor = true;
            this.tlGroups.Appearance.Row.Font = new Font("Segoe UI", 10.5F);
            this.tlGroups.Appearance.Row.ForeColor = Color.FromArgb(64, 64, 64);
            this.tlGroups.Appearance.Row.Options.UseFont = true;
            this.tlGroups.Appearance.Row.Options.UseForeColor = true;
            this.tlGroups.Appearance.Row.Options.UseTextOptions = true;
            this.tlGroups.Appearance.Row.TextOptions.HAlignment = HorzAlignment.Near;
            this.tlGroups.Appearance.SelectedRow.BackColor = Color.AliceBlue;
            this.tlGroups.Appearance.SelectedRow.Font = new Font("Segoe UI", 10.5F);
            this.tlGroups.Appearance.SelectedRow.ForeColor = Color.FromArgb(64, 64, 64);
            this.tlGroups.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlGroups.Appearance.SelectedRow.Options.UseFont = true;
            this.tlGroups.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlGroups.Dock = DockStyle.Fill;
            this.tlGroups.Font = new Font("Segoe UI", 10.5F);
            this.tlGroups.KeyFieldName = GROUP_ID_NAME;
            this.tlGroups.Location = new Point(0, 0);
            this.tlGroups.LookAndFeel.SkinName = "TorteTec";
            this.tlGroups.Name = "tlGroups";
            this.tlGroups.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlGroups.OptionsDragAndDrop.DragNodesMode = DragNodesMode.Single;
            this.tlGroups.OptionsBehavior.ShowEditorOnMouseUp = true;
            this.tlGroups.OptionsCustomization.AllowColumnMoving = false;
            this.tlGroups.OptionsMenu.EnableColumnMenu = false;
            this.tlGroups.OptionsNavigation.AutoFocusNewNode = true;
            this.tlGroups.OptionsSelection.UseIndicatorForSelection = true;
            this.tlGroups.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            this.tlGroups.OptionsView.ShowIndicator = false;
            this.tlGroups.OptionsView.ShowVertLines = false;
            this.tlGroups.ParentFieldName = PARENT_ID_NAME;
            this.tlGroups.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemViewButtonEdit});
            this.tlGroups.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedRow;
            this.tlGroups.Size = new Size(563, 356);
            this.tlGroups.TabIndex = 2;
            this.tlGroups.TreeLineStyle = LineStyle.Percent50;
            this.tlGroups.CustomNodeCellEdit += new GetCustomNodeCellEditEventHandler(this.tlGroups_CustomNodeCellEdit);
            this.tlGroups.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(this.tlGroups_NodeCellStyle);
            this.tlGroups.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.tlGroups_FocusedNodeChanged);
            this.tlGroups.CompareNodeValues += new CompareNodeValuesEventHandler(this.tlGroups_CompareNodeValues);
            this.tlGroups.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.tlGroups_ValidatingEditor);
            this.tlGroups.InvalidValueException += new InvalidValueExceptionEventHandler(this.tlGroups_InvalidValueException);
            this.tlGroups.CellValueChanged += new CellValueChangedEventHandler(this.tlGroups_CellValueChanged);
            this.tlGroups.ShowingEditor += new CancelEventHandler(this.tlGroups_ShowingEditor);
            this.tlGroups.DragDrop += new DragEventHandler(this.tlGroups_DragDrop);
            this.tlGroups.DragEnter += new DragEventHandler(this.tlGroups_DragEnter);
            this.tlGroups.DragOver += new DragEventHandler(this.tlGroups_DragOver);
            this.tlGroups.DragLeave += new EventHandler(this.tlGroups_DragLeave);
            this.tlGroups.GiveFeedback += new GiveFeedbackEventHandler(this.tlGroups_GiveFeedback);
            this.tlGroups.DoubleClick += new EventHandler(this.tlGroups_DoubleClick);
            this.tlGroups.KeyDown += new KeyEventHandler(this.tlGroups_KeyDown);
            this.tlGroups.KeyUp += new KeyEventHandler(this.TlGroups_KeyUp);
            this.tlGroups.MouseUp += new MouseEventHandler(this.tlGroups_MouseUp);
            // 
            // repositoryItemViewButtonEdit
            // 
            this.repositoryItemViewButtonEdit.Appearance.ForeColor = SystemColors.Highlight;
            this.repositoryItemViewButtonEdit.Appearance.Options.UseForeColor = true;
            this.repositoryItemViewButtonEdit.AutoHeight = false;
            this.repositoryItemViewButtonEdit.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Glyph, "", -1, false, true, false, ImageLocation.MiddleCenter, global::FenlaVio.Properties.Resources.right_16x16, new KeyShortcut(Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.repositoryItemViewButtonEdit.LookAndFeel.SkinName = "TorteTec";
            this.repositoryItemViewButtonEdit.Name = "repositoryItemViewButtonEdit";
            // 
            // HierarchicSettingControl
            // 
            this.Appearance.BackColor = Color.White;
            this.Appearance.Font = new Font("Segoe UI", 10.5F);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.pMain);
            this.LookAndFeel.Style = LookAndFeelStyle.Skin;
            this.LookAndFeel.UseDefaultLookAndFeel = true;
            this.Margin = new Padding(3, 5, 3, 5);
            this.Name = "HierarchicSettingControl";
            this.Size = new Size(563, 356);
            ((ISupportInitialize)(this.pMain)).EndInit();
            this.pMain.ResumeLayout(false);
            ((ISupportInitialize)(this.tlGroups)).EndInit();
            ((ISupportInitialize)(this.repositoryItemViewButtonEdit)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
