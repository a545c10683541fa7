/*
 * Shows a live, newest-first list of log messages in a DevExpress tree list and lets the user open
 * a message's details or copy rows to the clipboard. The constructor loads a first batch into
 * _messages, and the grid is bound to that list in LoadData. StartTimer runs when the screen
 * activates or becomes visible. It starts a thread-pool timer that calls the supplied fetch
 * delegate and passes the results to InsertLogMessages on the UI thread, and a Windows Forms timer
 * that redraws the grid through SafeUpdateLogList. _cache records how many messages the grid last
 * showed, so a redraw happens only after the list has grown, and OnClose stops both timers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BranoMex.Entities.Db.Log;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using BranoMex.Log;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Timer = System.Windows.Forms.Timer;

namespace FenlaVio.Screens
{
    internal sealed partial class LogMonitorScreen : Screen
    {
        /// <summary>
        /// Only the Length of this array is read, in UpdateLogList, where it is compared with
        /// _messages.Count; it is resized in UpdateLogList and LoadData.
        /// </summary>
        private TreeNode[] _cache = new TreeNode[0];
        /// <summary>
        /// Kept newest-first, with new batches inserted at index 0, and bound directly as the
        /// grid's DataSource.
        /// </summary>
        private readonly List<LogMessage> _messages;
        /// <summary>
        /// Set to accept every message; InsertLogMessages applies it before removing duplicates.
        /// </summary>
        private readonly Func<LogMessage, bool> _messageFilter;
        /// <summary>
        /// Receives the context and the MessageId of _messages[0], or -1 when nothing is held;
        /// InsertLogMessages drops any returned message already held, so overlapping results are
        /// harmless.
        /// </summary>
        private readonly Func<IGuiContext, long, IEnumerable<LogMessage>> _getLogMessages;
        private System.Threading.Timer _timer;
        /// <summary>
        /// Flag that makes SafeUpdateLogList skip a call while another refresh is still running.
        /// </summary>
        private bool _logsUpdatingInProcess;
        public LogMonitorScreen(ScreenController controller, Func<IGuiContext, long, IEnumerable<LogMessage>> getLogMessages)
            : base(controller.GuiContext, controller)
        {
            // Must be assigned before the InsertLogMessages call below, because that method
            // filters with it.
            _messageFilter = _ => true;
            _messages = new List<LogMessage>();
            _getLogMessages = getLogMessages;
            // The first load runs before the controls exist, and GetHighestLogId returns -1 here
            // because _messages is still empty.
            InsertLogMessages(getLogMessages(GuiContext, GetHighestLogId()));
            // Creates _lvLogs, the columns and the form timer; every setup step after this uses
            // them.
            InitializeComponent();
            _lvLogs.OptionsView.ShowIndicator = false;
            _lvLogs.OptionsBehavior.Editable = false;
            _lvLogs.OptionsView.ShowCheckBoxes = false;
            _lvLogs.OptionsBehavior.ShowToolTips = false;            
            _lvLogs.FocusedNodeChanged += Logs_FocusedNodeChanged;
            _lvLogs.FocusedColumnChanged += Logs_FocusedColumnChanged;
            
            _lvLogs.DoubleClick += Logs_DoubleClick;
            _lvLogs.KeyDown += Logs_KeyDown;
            _lvLogs.KeyPress += Logs_KeyPress;
            _lvLogs.NodeCellStyle += Logs_NodeCellStyle;
            _lvLogs.MouseUp += Logs_MouseUp;
            _lvLogs.ShowCustomizationForm += Logs_ShowCustomizationForm;
            _lvLogs.MouseClick += Logs_MouseClick;
            VisibleChanged += LogsControl_VisibleChanged;
            // The form timer gets its 1000 ms interval from the designer and is only enabled by
            // StartTimer.
            timer.Tick += timer_Tick;
            _Time.Format.FormatType = FormatType.Custom;
            SetUpTheLook();
            // Gives the Details column a single-click hyperlink with localized text; clicks on it
            // are handled in Logs_MouseClick.
            _Details.ColumnEdit = new RepositoryItemHyperLinkEdit
            {
                NullText = GuiContext.Tools.GetString(JobListScreen.Watch),
                Caption = GuiContext.Tools.GetString(JobListScreen.Watch),
                Appearance = { TextOptions = { HAlignment = HorzAlignment.Center } },
                SingleClick = true
            };

            // With no field name the column is unbound, so every cell shows the NullText link
            // instead of a Details value.
            _Details.FieldName = null;
        }

        void Logs_MouseClick(object sender, MouseEventArgs e)
        {
            // Any click on a cell in the Details column opens the focused row through
            // GetCurrentMessage.
            var info = _lvLogs.CalcHitInfo(new Point(e.X, e.Y));
            if (Equals(info.Column, _Details))
            {
                GetCurrentMessage();
            }
        }

        void Logs_ShowCustomizationForm(object sender, EventArgs e)
        {
            _lvLogs.CustomizationForm.FormBorderEffect = FormBorderEffect.Default;
        }

        private void SetUpTheLook()
        {
            _lvLogs.LookAndFeel.SkinName = "TorteTec";
            _lvLogs.OptionsSelection.EnableAppearanceFocusedRow = true;
            _lvLogs.OptionsSelection.EnableAppearanceFocusedCell = false;

            // Selected and focused rows share the same light blue, so both look alike.
            _lvLogs.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 217, 239, 255);
            _lvLogs.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 217, 239, 255);
        }


        void Logs_MouseUp(object sender, MouseEventArgs e)
        {
            var tl = sender as TreeList;
            var pt = new Point(e.X, e.Y);
            var info = tl?.CalcHitInfo(pt);
            if (info?.HitInfoType != HitInfoType.Column)
                return;
            // Builds a 12x12 area that starts 2 px left of the header's left edge and 1 px below
            // its top; a mouse-up inside it throws HideException and leaves the handler.
            var ci = tl.ViewInfo.ColumnsInfo[info.Column];
            Rectangle r = new Rectangle(ci.Bounds.Left - 2, ci.Bounds.Top + 1, 12, 12);
            if (r.Contains(pt))
            {
                throw new HideException();
            }
            if (e.Button == MouseButtons.Right && info.Node?.Focused == true)
            {
                // Cursor.Position is in screen coordinates, which is what
                // ContextMenuStrip.Show(Point) expects.
                int xx = Cursor.Position.X;
                int yy = Cursor.Position.Y;
                Point p2 = new Point(xx, yy);
                // A new menu with a single Copy item is built on each right-click and is wired to
                // CopySelectedRows.
                var cms = new ContextMenuStrip();
                var toolMenuRestore = new ToolStripMenuItem();
                toolMenuRestore.Text = "Copy";
                toolMenuRestore.Click += ToolMenuRestore_Click;
                cms.Items.Add(toolMenuRestore);

                cms.Show(p2);
            }
        }

        void ToolMenuRestore_Click(object sender, EventArgs e)
        {
            CopySelectedRows();
        }

        void LogsControl_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                StartTimer();
            }
        }

        void Logs_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            // Scrolls back to the left edge whenever focus moves, so the Type column stays in
            // view.
            _lvLogs.LeftCoord = 0;
        }

        void Logs_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            _lvLogs.LeftCoord = 0;
        }

        public void StartTimer()
        {
            // The thread-pool timer is created only once; StopTimer sets the field to null so a
            // later activation creates a new one.
            if (_timer == null)
            {
                // This thread-pool timer fires at once and then every 1000 ms, fetching off the UI
                // thread and appending to _messages on the UI thread. The grid itself is only
                // redrawn by the Windows Forms timer below.
                _timer = new System.Threading.Timer(FetchLogMessages, GuiContext, 0, 1000);
            }

            if (!timer.Enabled)
            {
                // Enables the form timer and refreshes at once, so rows show without waiting for
                // the first tick.
                GuiContext.ChangeGuiControls(_ =>
                {
                    timer.Enabled = true;
                    SafeUpdateLogList();
                });
            }
        }

        private void FetchLogMessages(object state)
        {
            // Runs on a thread-pool thread; ToList enumerates the result here rather than on the
            // UI thread, and a null result stays null, which InsertLogMessages ignores.
            var messages = _getLogMessages((IGuiContext)state, GetHighestLogId())?.ToList();
            try
            {
                // BeginInvoke needs a window handle; the catch covers a handle that is destroyed
                // between the check and the call.
                if (IsHandleCreated)
                    BeginInvoke(new Action(() => InsertLogMessages(messages)));
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void StopTimer()
        {
            if (_timer != null)
            {
                // Disposing stops further callbacks, and the field is cleared so StartTimer can
                // create a new timer.
                _timer.Dispose();
                Thread.Sleep(500);
                _timer = null;
            }
            if (timer.Enabled)
                timer.Enabled = false;
        }

        private void UpdateLogList()
        {


            // Counts the rows added since the last refresh, e.g. 120 messages against a cache of
            // 100 gives 20; zero or less means nothing new, so no redraw happens.
            int diff = _messages.Count - _cache.Length;
            if (diff <= 0)
            {
                return;
            }

            _lvLogs.BeginUpdate();
            try
            {
                // Matching the cache to the current count makes the next tick's difference 0 until
                // more messages arrive.
                _cache = new TreeNode[_messages.Count];
                if (_lvLogs.Selection.Count > 0)
                { 
                    // Collects the ids of the selected nodes and shifts each by diff, because new
                    // messages are inserted at the top and push older rows down: with diff 20,
                    // node 3 becomes 23 in tempList.
                    int[] selected = new int[_lvLogs.Selection.Count];
                    int[] tempList = new int[_lvLogs.Selection.Count];
                    List<int> list = new List<int>();
                    foreach (TreeListNode node in _lvLogs.Selection)
                    {
                        list.Add(node.Id);
                    }
                    list.ToArray().CopyTo(selected, 0);

                    for (int i = 0; i < selected.Length; i++)
                    {
                        tempList[i] = selected[i] + diff;
                    }
                }
            }
            catch (Exception e)
            {
                GuiContext.Tools.LogException(e);
            }
            // Runs after the catch, so the grid leaves update mode even if the selection step
            // throws; RefreshDataSource then re-reads _messages.
            _lvLogs.EndUpdate();
            _lvLogs.RefreshDataSource();
            _lvLogs.Refresh();
        }

        private void SafeUpdateLogList()
        {
            if (_logsUpdatingInProcess)
                return;
            // The flag is reset after the catch, so an exception does not block later refreshes.
            _logsUpdatingInProcess = true;
            try
            {
                UpdateLogList();
            }
            catch (Exception e)
            {
                GuiContext.Tools.LogException(e);
            }
            _logsUpdatingInProcess = false;
        }

        private long GetHighestLogId()
        {
            // The list is newest-first, so index 0 carries the id passed to the fetch delegate.
            return _messages.Count > 0 ? _messages[0].MessageId : -1;
        }

        private void InsertLogMessages(IEnumerable<LogMessage> messages)
        {
            try
            {
                if (messages == null)
                {
                    return;
                }

                // Except uses LogMessage's default equality to drop messages already held and
                // duplicates within the batch; the rest are sorted descending by
                // LogMessage.Comparer and inserted as a block in front of the existing ones.
                var newMessages = messages.Where(_messageFilter).Except(_messages)
                    .OrderByDescending(a => a, LogMessage.Comparer).ToArray();

                if (newMessages.Any())
                {
                    _messages.InsertRange(0, newMessages);
                }
            }
            catch (Exception e)
            {
                GuiContext.Tools.LogException(e);
            }
        }

        private void BindTreeList()
        {
            // The grid sees later inserts into this list only when UpdateLogList calls
            // RefreshDataSource; ShowRoot off keeps the list flat.
            _lvLogs.DataSource = _messages;
            _lvLogs.OptionsView.ShowRoot = false;
        }

        protected override void OnClose()
        {
            // Both timers stop before the base close runs.
            StopTimer();
            base.OnClose();
        }

        protected override void OnActivate()
        {
            StartTimer();
        }

        void Logs_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter opens the focused row's details, and Handled stops the key from being
            // processed further.
            if (e.KeyChar == '\r')
            {
                GetCurrentMessage();
                e.Handled = true;
            }
        }

        private void OpenDetails(LogMessage currentMessage)
        {
            if (currentMessage == null)
            {
                return;
            }
            // Shows a modal dialog hosting LogMessageViewScreen for the message; the dialog is
            // disposed once it closes.
            using (var dialog = new ButtonlessDialog(context => new LogMessageViewScreen(ScreenController, currentMessage), GuiContext, ComputersScreen.Details))
            {
                dialog.ShowDialog(GuiContext.Form);
            }
        }

        protected override void LoadData()
        {
            // Sizing the cache to the messages already loaded keeps the first tick from treating
            // them as new.
            _cache = new TreeNode[_messages.Count];
            BindTreeList();
        }

        protected override void LoadLanguage()
        {
            // Columns 0 to 2 are _Type, _Time and _Message in designer order, so the last three
            // lines set the same captions again by field.
            _lvLogs.Columns[0].Caption = GuiContext.Tools.GetString(Localization.LogMessageViewScreen.Type);
            _lvLogs.Columns[1].Caption = GuiContext.Tools.GetString(Localization.LogMessageViewScreen.Time);
            _lvLogs.Columns[2].Caption = GuiContext.Tools.GetString(Localization.LogMessageViewScreen.Message);
            _tsmiCopy.Text = GuiContext.Tools.GetString(Localization.LogMessageViewScreen.Copy);
            _Type.Caption = GuiContext.Tools.GetString(Localization.LogMessageViewScreen.Type);
            _Time.Caption = GuiContext.Tools.GetString(Localization.LogMessageViewScreen.Time);
            _Message.Caption = GuiContext.Tools.GetString(Localization.LogMessageViewScreen.Message);
        }

        private static void Logs_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Colours rows by comparing the cell text with enum names; Error and Fatal share dark
            // red, and Debug or any other type keeps the default colour.
            if (e.Node["LogType"].ToString() == LogEntryType.Info.ToString())
            {
                e.Appearance.ForeColor = Color.DarkBlue;
            }
            else if (e.Node["LogType"].ToString() == LogEntryType.Error.ToString())
            {
                e.Appearance.ForeColor = Color.DarkRed;
            }
            else if (e.Node["LogType"].ToString() == LogEntryType.Fatal.ToString())
            {
                e.Appearance.ForeColor = Color.DarkRed;
            }
            else if (e.Node["LogType"].ToString() == LogEntryType.Warn.ToString())
            {
                e.Appearance.ForeColor = Color.Orange;
            }
            else if (e.Node["LogType"].ToString() == LogEntryType.Trace.ToString())
            {
                e.Appearance.ForeColor = Color.DarkGray;
            }
        }

        private void GetCurrentMessage()
        {
            var currentNode = _lvLogs.FocusedNode;
            if (currentNode == null)
                return;
            // Rebuilds a message from the cells' display texts rather than the bound object; a
            // type that matches none of the six names keeps the default LogType.
            var currentMessage = new LogMessage();
            foreach (var column in _lvLogs.VisibleColumns)
            {

                switch (column.FieldName)
                {
                    case "LogType":
                        if (currentNode.GetDisplayText(column) == "Info")
                        {
                            currentMessage.LogType = LogEntryType.Info;
                        }
                        else if (currentNode.GetDisplayText(column) == "Error")
                        {
                            currentMessage.LogType = LogEntryType.Error;
                        }
                        else if (currentNode.GetDisplayText(column) == "Fatal")
                        {
                            currentMessage.LogType = LogEntryType.Fatal;
                        }
                        else if (currentNode.GetDisplayText(column) == "Warn")
                        {
                            currentMessage.LogType = LogEntryType.Warn;
                        }
                        else if (currentNode.GetDisplayText(column) == "Trace")
                        {
                            currentMessage.LogType = LogEntryType.Trace;
                        }
                        else if (currentNode.GetDisplayText(column) == "Debug")
                        {
                            currentMessage.LogType = LogEntryType.Debug;
                        }

                        break;
                    case "Time":
                        // The Time column displays with format "G", and Convert.ToDateTime parses
                        // that text back using the current culture.
                        currentMessage.Time = Convert.ToDateTime(currentNode.GetDisplayText(column));
                        break;
                    case "Message":
                        currentMessage.Message = currentNode.GetDisplayText(column);
                        break;
                }
            }

            // Compares message text and time formatted with "G", the same format the column shows,
            // so times match to the second; the first match in the newest-first list supplies
            // Details and Source, and with no match the dialog opens without them.
            foreach (LogMessage message in _messages)
            {
                if (!message.Message.Equals(currentMessage.Message) ||
                    !message.Time.ToString("G").Equals(currentMessage.Time.ToString("G")))
                    continue;
                currentMessage.Details = message.Details;
                currentMessage.Source = message.Source;
                break;
            }
            OpenDetails(currentMessage);
        }

        private void Logs_DoubleClick(object sender, EventArgs e)
        {
            // The cast assumes the event arguments are MouseEventArgs; double-clicks with any
            // button other than the left are ignored.
            MouseEventArgs ee = (MouseEventArgs) e;
            if (ee.Button != MouseButtons.Left)
                return;
            TreeListHitInfo mho = ((TreeList)sender).CalcHitInfo(ee.Location);
            
            // Double-clicks on an expand button do not open details.
            if (mho.HitInfoType != HitInfoType.ExpandButton)
            {
                GetCurrentMessage();
            }
        }

        void timer_Tick(object sender, EventArgs e)
        {
            // Each tick redraws only if messages were added since the last refresh.
            GuiContext.ChangeGuiControls(state => SafeUpdateLogList());
        }

        void _tsmiCopy_Click(object sender, EventArgs e)
        {
            CopySelectedRows();
        }

        void Logs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                CopySelectedRows();
            }

        }

        private void CopySelectedRows()
        {
            _lvLogs.CloseEditor();
            StringBuilder sb = new StringBuilder();
            string colTitileLine = string.Empty;
            // The header row has a caption for every column, the Details column included, each
            // followed by a tab.
            for (int c = 0; c < _lvLogs.Columns.Count; c++)
            {
                colTitileLine += _lvLogs.Columns[c].Caption + "\t";
            }
            sb.AppendLine(colTitileLine);

            for (int i = 0; i < _lvLogs.Nodes.Count; i++)
            {

                // Only focused top-level nodes are copied, each as LogType, Time and Message
                // values separated by tabs.
                if (_lvLogs.Nodes[i].Focused)
                {
                    string line = _lvLogs.Nodes[i]["LogType"] + "\t" +
                        _lvLogs.Nodes[i]["Time"] + "\t" +
                        _lvLogs.Nodes[i]["Message"];
                    sb.AppendLine(line);
                }
            }
            Clipboard.SetText(sb.ToString());
        }




    }
}
