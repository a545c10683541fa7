/*
 * Shows log messages in a grid that grows over time. LoadData fetches the computer list and
 * messages behind a wait dialog, then starts a five-second timer. Each tick runs the background
 * worker, which repeats the same fetch and passes the highest MessageId already held; the results
 * are prepended to _messages. _computers is rewritten on the worker thread and read on the UI
 * thread to turn each message's owner into a host name, so both sides lock it. Enter or a
 * double-click opens a detail dialog, and Ctrl+C or the context menu copies the selected rows as
 * tab-separated text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Db;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.System;
using BranoMex.Log;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Extensions;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace FenlaVio.Screens.Settings
{
    /// <summary>
    /// Logs child of settings panel
    /// </summary>
    // ReSharper disable LocalizableElement
    // ReSharper disable StringLiteralTypo
    internal sealed class LogsControl : Common.Screen
    {
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CheckBox;
        private DevExpress.XtraGrid.GridControl gcLogs;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLogs;
        private System.Windows.Forms.BindingSource bsLogMessage;
        private DevExpress.XtraGrid.Columns.GridColumn colMessageId;
        private DevExpress.XtraGrid.Columns.GridColumn colMessage;
        private DevExpress.XtraGrid.Columns.GridColumn colTime;
        private DevExpress.XtraGrid.Columns.GridColumn colLogType;
        private DevExpress.XtraGrid.Columns.GridColumn colOwner;
        private DevExpress.XtraLayout.LayoutControl lcMain;
        private DevExpress.XtraLayout.LayoutControlGroup lcg;
        private DevExpress.XtraLayout.LayoutControlItem lciGrid;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rideDate;
        private System.ComponentModel.BackgroundWorker bwRefresh;
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Shared between LoadLogMessages, which may run on the worker thread, and GetSourceString
        /// on the UI thread; every access takes a lock on the list itself.
        /// </summary>
        private readonly List<Computer> _computers = new List<Computer>();
        /// <summary>
        /// Holds every loaded message, with newer batches inserted at the front. It is the binding
        /// source's list, and Logs_CustomColumnDisplayText indexes it by list-source row index, so
        /// it must stay the bound list.
        /// </summary>
        private readonly List<LogMessage> _messages = new List<LogMessage>();

        private System.ComponentModel.IContainer components = null;

        public LogsControl( ScreenController controller )
            : base( controller.GuiContext, controller )
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns -1 when nothing is loaded yet; with held ids 10, 12 and 11 it returns 12.
        /// </summary>
        private long GetHighestMessageLogId()
        {
            return _messages.Count <= 0 ? -1 : _messages.Max( lm => lm.MessageId );
        }

        private void Logs_KeyPress( object sender, KeyPressEventArgs e )
        {
            // The grid reports Enter as '\r' here. Marking it handled stops the grid from
            // processing the key further.
            if( e.KeyChar == '\r' )
            {
                GetCurrentMessage();
                e.Handled = true;
            }
        }

        protected override void LoadData()
        {
            List<LogMessage> messages = null;

            // Set before any rows are bound, so the first render already uses the culture's "g"
            // date format.
            colTime.DisplayFormat.Format = DateTimeExtensions.GetInstalledUICultureFormatInfo( "g" ).Format;

            // The lambda assigns the captured local. A failed load leaves it null, and
            // SetUpBindingDataSource ignores null, but the timer still starts so polling retries.
            WaitDialog.Show( Localization.Common.PleaseWait, _ => messages = LoadLogMessages(), GuiContext );

            SetUpBindingDataSource( messages );

            timer.Start();
        }

        protected override void LoadLanguage()
        {
            this.colLogType.Caption = this.GuiContext.Tools.GetString( Localization.LogMessageViewScreen.Type );
            this.colTime.Caption = this.GuiContext.Tools.GetString( Localization.LogMessageViewScreen.Time );
            this.colMessage.Caption = this.GuiContext.Tools.GetString( Localization.LogMessageViewScreen.Message );
            this.colOwner.Caption = this.GuiContext.Tools.GetString(  Localization.LogsControl.Computer );
            this.tsmiCopy.Text = this.GuiContext.Tools.GetString(  Localization.LogsControl.Copy );
        }

        private void GetCurrentMessage()
        {
            // Uses the focused row, not the checkbox selection. The as-cast yields null for
            // anything that is not a LogMessage.
            var logMessage = gvLogs.GetFocusedRow() as LogMessage;

            if( logMessage == null )
            {
                return;
            }

            using( var dialog = new ButtonlessDialog(
                context => new LogMessageViewScreen( ScreenController, logMessage ), GuiContext, Localization.ComputersScreen.Details ) )
            {
                dialog.ShowDialog( GuiContext.Form );
            }
        }

        /// <summary>
        /// Resolves the computer id in order: a Computer owner is used directly; a HostJob owner is
        /// looked up for its ComputerId; otherwise Source is parsed, and a failed parse leaves 0.
        /// An id of 0 or less, or one missing from _computers, gives the server label. For example,
        /// Source "abc" gives 0 and so the server label.
        /// </summary>
        private string GetSourceString(LogMessage msg)
        {
            long computerId;
            var computerTableId = DbTableTypeFactory.GetTableId(typeof(Computer));

            if (  computerTableId == msg.OwnerTableId && msg.Owner != null)
            {
                computerId = msg.Owner.Value;
            }
            else if (DbTableTypeFactory.GetTableId(typeof(HostJob)) == msg.OwnerTableId && msg.Owner != null)
            {
                    // Runs each time the owner cell text is requested, not once per message.
                    var hostJob = msg.Owner.Value.GetHostJobItem().Invoke(GuiContext);
                    computerId = hostJob.ComputerId;
            }
            else
            {
                long.TryParse(msg.Source, out computerId);
            }

            if (computerId <= 0)
            {
                return "LORDEMEX Server";
            }
            lock (_computers)
            {
                var comp = _computers.FirstOrDefault(r => r.ComputerId == computerId);
                return comp != null ? _computers.First(r => r.ComputerId == computerId).HostName : "LORDEMEX Server";
            }
        }

        private void Logs_DoubleClick( object sender, EventArgs e )
        {
            // The cast relies on the grid raising DoubleClick with mouse event args. InRowCell
            // then excludes headers and empty space.
            var me = ( MouseEventArgs )e;
            if( me.Button != MouseButtons.Left )
            {
                return;
            }
            var hitInfo = gvLogs.CalcHitInfo( me.Location );
            if( hitInfo.InRowCell )
            {
                GetCurrentMessage();
            }
        }

        private void TsmiCopy_Click( object sender, EventArgs e )
        {
            CopySelectedRows();
        }


        private void Logs_KeyDown( object sender, KeyEventArgs e )
        {
            if( e.Control && e.KeyCode == Keys.C )
            {
                CopySelectedRows();
            }
        }

        private void CopySelectedRows()
        {
            StringBuilder sb = new StringBuilder();

            // In CheckBoxRowSelect mode these are the handles of the checked rows.
            foreach( int rowHandle in gvLogs.GetSelectedRows() )
            {
                var row = ( LogMessage )gvLogs.GetRow( rowHandle );
                // Only type, time and message are copied; the computer column is left out.
                sb.AppendLine( $"{row.LogType}\t{row.Time}\t{row.Message}" );
            }

            string text = sb.ToString();

            // With no selection the text is empty, so the clipboard keeps its previous content.
            if( !text.IsNullOrWhiteSpace() )
            {
                Clipboard.SetText( sb.ToString() );
            }
        }

        private void Logs_CustomColumnDisplayText( object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e )
        {
            if (e.Column == colOwner)
            {
                if (e.ListSourceRowIndex >= 0)
                {
                    // The view sorts by Time descending, so the list-source index, not the visible
                    // position, maps to _messages. The index is negative for rows without data.
                    e.DisplayText = GetSourceString(_messages[e.ListSourceRowIndex]);
                }
            }
        }

        private void Logs_RowCellStyle( object sender, RowCellStyleEventArgs e )
        {
            // Negative handles are not data rows and have no LogMessage to style.
            if( e.RowHandle < 0 || !( gvLogs.GetRow( e.RowHandle ) is LogMessage ) )
            {
                return;
            }

            // Any LogType not listed keeps the default color.
            switch( ( ( LogMessage )gvLogs.GetRow( e.RowHandle ) ).LogType )
            {
                case LogEntryType.Debug:
                    e.Appearance.ForeColor = Color.DarkBlue;
                    break;
                case LogEntryType.Error:
                    e.Appearance.ForeColor = Color.DarkRed;
                    break;
                case LogEntryType.Fatal:
                    e.Appearance.ForeColor = Color.DarkRed;
                    break;
                case LogEntryType.Warn:
                    e.Appearance.ForeColor = Color.Orange;
                    break;
                case LogEntryType.Info:
                    e.Appearance.ForeColor = Color.Black;
                    break;
            }
        }

        protected override void OnActivate()
        {
            // Polling runs only while the screen is active.
            timer.Start();
        }

        protected override void OnDeactivate()
        {
            timer.Stop();
        }

        private void Timer_Tick( object sender, EventArgs e )
        {
            // Skips the tick while a previous refresh is still running, so fetches never overlap.
            if( !bwRefresh.IsBusy )
            {
                bwRefresh.RunWorkerAsync();
            }
        }

        private List<LogMessage> LoadLogMessages()
        {
            List<LogMessage> messages;

            try
            {
                // Computers are reloaded before messages. Any exception is logged and shown, and
                // null is returned so the caller skips binding.
                var computers = GuiContext.Proxy.Executor.Execute( s => s.GetComputers() ).ToList();
                lock( _computers )
                {
                    _computers.Clear();
                    _computers.AddRange( computers );
                }

                messages = GuiContext.Proxy.Executor.Execute( s => s.GetLogMessages( GetHighestMessageLogId() ) ).ToList();
            }
            catch( Exception ex )
            {
                GuiContext.LogAndShowError( ex );
                messages = null;
            }

            return messages;
        }

        /// <summary>
        /// Keeps the scroll position across inserts. If message 40 was the top row and three newer
        /// ones arrive, the view scrolls back to message 40. If the view was already at the top, it
        /// stays at the top so new messages are visible.
        /// </summary>
        private void SetUpBindingDataSource( List<LogMessage> messages )
        {
            if (messages == null || !messages.Any())
                return;
           
            int topRow = gvLogs.GetVisibleRowHandle(gvLogs.TopRowIndex);
            long? firstVisibleMessageId = (gvLogs.GetRow(topRow) as LogMessage)?.MessageId;

            try
            {
                // Batches the change so the view refreshes once. The finally block always pairs it
                // with EndDataUpdate.
                gvLogs.BeginDataUpdate();

                _messages.InsertRange( 0, messages );

                // Reassigning the same list makes the binding source pick up the inserted items.
                bsLogMessage.DataSource = _messages;
            }
            finally
            {
                gvLogs.EndDataUpdate();
                gvLogs.Focus();

                if (topRow == 0)
                {
                    gvLogs.TopRowIndex = 0;
                }
                else
                {
                    // Finds the previous top message by its MessageId column value, because its
                    // row handle changed after the insert.
                    var row = gvLogs.GetRowHandleByColumnValue(colMessageId.FieldName, firstVisibleMessageId);
                    gvLogs.TopRowIndex = gvLogs.GetVisibleIndex(row);
                }
            }
        }

        private void BackgroundWorker_DoWork( object sender, DoWorkEventArgs e )
        {
            // Runs on the worker thread; the result reaches Refresh_RunWorkerCompleted.
            e.Result = LoadLogMessages();
        }

        private void Refresh_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            // A null result from a failed fetch, or an empty batch, leaves the grid unchanged.
            SetUpBindingDataSource( e.Result as List<LogMessage> );
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // The timer and worker are created without a container and components stays null
                // here, so they are disposed explicitly.
                timer.Dispose();
                bwRefresh.Dispose();
                components?.Dispose();
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the grid with checkbox multi-select, read-only cells and a descending Time sort.
        /// It sets the timer interval to 5000 ms and wires every handler above.
        /// </summary>
        private void InitializeComponent()
        {
            this.rideDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip();
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.CheckBox = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lcMain = new DevExpress.XtraLayout.LayoutControl();
            this.gcLogs = new DevExpress.XtraGrid.GridControl();
            this.bsLogMessage = new System.Windows.Forms.BindingSource();
            this.gvLogs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMessageId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLogType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOwner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lcg = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.bwRefresh = new System.ComponentModel.BackgroundWorker();
            this.timer = new System.Windows.Forms.Timer();
            ( ( System.ComponentModel.ISupportInitialize )( this.rideDate ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.rideDate.CalendarTimeProperties ) ).BeginInit();
            this.cmsMain.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.lcMain ) ).BeginInit();
            this.lcMain.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.gcLogs ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.bsLogMessage ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.gvLogs ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.lcg ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.lciGrid ) ).BeginInit();
            this.SuspendLayout();
            // 
            // rideDate
            // 
            this.rideDate.AutoHeight = false;
            this.rideDate.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo ) } );
            this.rideDate.CalendarTimeProperties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton() } );
            this.rideDate.Mask.EditMask = "G";
            this.rideDate.Mask.IgnoreMaskBlank = false;
            this.rideDate.Mask.UseMaskAsDisplayFormat = true;
            this.rideDate.Name = "rideDate";
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
                this.tsmiCopy } );
            this.cmsMain.Name = "_cmsMain";
            this.cmsMain.Size = new System.Drawing.Size( 103, 26 );
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Name = "tsmiCopy";
            this.tsmiCopy.Size = new System.Drawing.Size( 102, 22 );
            this.tsmiCopy.Text = "Copy";
            this.tsmiCopy.Click += new System.EventHandler( this.TsmiCopy_Click );
            // 
            // CheckBox
            // 
            this.CheckBox.ColumnEdit = this.rideDate;
            this.CheckBox.FieldName = "IsChecked";
            this.CheckBox.Name = "CheckBox";
            this.CheckBox.OptionsColumn.AllowSort = false;
            this.CheckBox.Visible = true;
            this.CheckBox.VisibleIndex = 0;
            this.CheckBox.Width = 20;
            // 
            // lcMain
            // 
            this.lcMain.Controls.Add( this.gcLogs );
            this.lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcMain.Location = new System.Drawing.Point( 0, 0 );
            this.lcMain.Name = "lcMain";
            this.lcMain.Root = this.lcg;
            this.lcMain.Size = new System.Drawing.Size( 1063, 613 );
            this.lcMain.TabIndex = 1;
            this.lcMain.Text = "layoutControl1";
            // 
            // gcLogs
            // 
            this.gcLogs.ContextMenuStrip = this.cmsMain;
            this.gcLogs.DataSource = this.bsLogMessage;
            this.gcLogs.Location = new System.Drawing.Point( 23, 20 );
            this.gcLogs.MainView = this.gvLogs;
            this.gcLogs.Name = "gcLogs";
            this.gcLogs.Size = new System.Drawing.Size( 1017, 570 );
            this.gcLogs.TabIndex = 0;
            this.gcLogs.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gvLogs } );
            // 
            // bsLogMessage
            // 
            this.bsLogMessage.DataSource = typeof( LogMessage );
            // 
            // gvLogs
            // 
            this.gvLogs.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colMessageId,
                this.colMessage,
                this.colTime,
                this.colLogType,
                this.colOwner } );
            this.gvLogs.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvLogs.GridControl = this.gcLogs;
            this.gvLogs.Name = "gvLogs";
            this.gvLogs.OptionsBehavior.Editable = false;
            this.gvLogs.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvLogs.OptionsSelection.MultiSelect = true;
            this.gvLogs.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvLogs.OptionsView.ShowGroupPanel = false;
            this.gvLogs.OptionsView.ShowIndicator = false;
            this.gvLogs.SortInfo.AddRange( new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo( this.colTime, DevExpress.Data.ColumnSortOrder.Descending ) } );
            this.gvLogs.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler( this.Logs_RowCellStyle );
            this.gvLogs.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler( this.Logs_CustomColumnDisplayText );
            this.gvLogs.KeyDown += new System.Windows.Forms.KeyEventHandler( this.Logs_KeyDown );
            this.gvLogs.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.Logs_KeyPress );
            this.gvLogs.DoubleClick += new System.EventHandler( this.Logs_DoubleClick );
            // 
            // colMessageId
            // 
            this.colMessageId.FieldName = "MessageId";
            this.colMessageId.Name = "colMessageId";
            // 
            // colMessage
            // 
            this.colMessage.FieldName = "Message";
            this.colMessage.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colMessage.Name = "colMessage";
            this.colMessage.Visible = true;
            this.colMessage.VisibleIndex = 4;
            this.colMessage.Width = 578;
            // 
            // colTime
            // 
            this.colTime.FieldName = "Time";
            this.colTime.Name = "colTime";
            this.colTime.OptionsColumn.FixedWidth = true;
            this.colTime.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colTime.Visible = true;
            this.colTime.VisibleIndex = 3;
            this.colTime.Width = 165;
            // 
            // colLogType
            // 
            this.colLogType.Caption = "Type";
            this.colLogType.FieldName = "LogType";
            this.colLogType.Name = "colLogType";
            this.colLogType.OptionsColumn.FixedWidth = true;
            this.colLogType.Visible = true;
            this.colLogType.VisibleIndex = 2;
            this.colLogType.Width = 115;
            // 
            // colOwner
            // 
            this.colOwner.AppearanceCell.Options.UseTextOptions = true;
            this.colOwner.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colOwner.Caption = "Computer";
            this.colOwner.FieldName = "Owner";
            this.colOwner.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colOwner.Name = "colOwner";
            this.colOwner.OptionsColumn.FixedWidth = true;
            this.colOwner.Visible = true;
            this.colOwner.VisibleIndex = 1;
            this.colOwner.Width = 128;
            // 
            // lcg
            // 
            this.lcg.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcg.GroupBordersVisible = false;
            this.lcg.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.lciGrid } );
            this.lcg.Location = new System.Drawing.Point( 0, 0 );
            this.lcg.Name = "lcg";
            this.lcg.Padding = new DevExpress.XtraLayout.Utils.Padding( 0, 0, 0, 0 );
            this.lcg.Size = new System.Drawing.Size( 1063, 613 );
            this.lcg.TextVisible = false;
            // 
            // lciGrid
            // 
            this.lciGrid.Control = this.gcLogs;
            this.lciGrid.Location = new System.Drawing.Point( 0, 0 );
            this.lciGrid.Name = "lciGrid";
            this.lciGrid.Padding = new DevExpress.XtraLayout.Utils.Padding( 23, 23, 20, 23 );
            this.lciGrid.Size = new System.Drawing.Size( 1063, 613 );
            this.lciGrid.TextSize = new System.Drawing.Size( 0, 0 );
            this.lciGrid.TextVisible = false;
            // 
            // bwRefresh
            // 
            this.bwRefresh.DoWork += new System.ComponentModel.DoWorkEventHandler( this.BackgroundWorker_DoWork );
            this.bwRefresh.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.Refresh_RunWorkerCompleted );
            // 
            // timer
            // 
            this.timer.Interval = 5000;
            this.timer.Tick += new System.EventHandler( this.Timer_Tick );
            // 
            // LogsControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font( "Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 204 ) ) );
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.lcMain );
            this.Name = "LogsControl";
            this.Size = new System.Drawing.Size( 1063, 613 );
            ( ( System.ComponentModel.ISupportInitialize )( this.rideDate.CalendarTimeProperties ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.rideDate ) ).EndInit();
            this.cmsMain.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize )( this.lcMain ) ).EndInit();
            this.lcMain.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize )( this.gcLogs ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.bsLogMessage ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.gvLogs ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.lcg ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.lciGrid ) ).EndInit();
            this.ResumeLayout( false );
        }
    }
}
