/*
 * Shows computers in a single shared DevExpress grid. It sets up the columns and view options,
 * restores and saves the user's column layout as XML, and adds custom editors, colors, tooltips
 * and an animated indicator for computers with an active job. GetInstance(context) creates the one
 * control. SetUpTheLook must then run to bind an empty BindingList, load the layout and hook the
 * view events. CustomRowCellEdit swaps in the repository items built in the constructor, and their
 * buttons resolve issues or open edited settings through StatusGridControl. Rows with an active
 * job drive a 100 ms timer that repaints their indicators, each repaint drawing the next frame
 * from a gif helper kept per row handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using FenlaVio.Context;
using FenlaVio.Extensions;
using FenlaVio.Grid;
using FenlaVio.Grid.IssueResolver;
using FenlaVio.Localization;
using FenlaVio.Properties;
using static FenlaVio.Screens.Extensions;
using FenlaVio.Screens.Status;
using BranoMex.Common;
using Paths = BranoMex.Common.Paths;
using BranoMex.Contracts;
using BranoMex.Contracts.Localization;
using BranoMex.Entities;
using BranoMex.Localization;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace FenlaVio.Grid.Classes
{
    public sealed class GridControlClass : GridControl
    {
        /// <summary>
        /// The layout file is GuiSettingsFolder/GridSettings/ClientGrid.xml, combined from these
        /// two names in LoadLayout.
        /// </summary>
        private const string GRID_SETTINGS_DIRECTORY = @"GridSettings";
        private const string CLIENT_LAYOUT_FILE_NAME = @"ClientGrid.xml";
        /// <summary>
        /// Shared control, set by GetInstance(context) and reset to null in Dispose.
        /// </summary>
        private static GridControlClass instance;
        /// <summary>
        /// Has hidden text and no buttons, so the cell looks empty; used for Issues cells without a
        /// value and MemberOfGroup cells whose computer has no edited settings.
        /// </summary>
        private readonly RepositoryItemButtonEdit _noneditedButtonEdit;
        private readonly RepositoryItemDateEdit _dateRepositoryItem;
        private readonly RepositoryItemButtonEdit _issueriButtonEdit;
        private readonly RepositoryItemButtonEdit _editedSettingsButtonEdit;
        /// <summary>
        /// Keyed by row handle, not by computer: an entry is added when an active-job indicator is
        /// drawn and removed when that handle is drawn without an active job.
        /// </summary>
        private readonly Dictionary<int, AnimatedGifImageHelper> gifHelpers;
        /// <summary>
        /// Runs only while some data row has an active job; indicator drawing starts it and the
        /// tick stops it.
        /// </summary>
        private readonly Timer timer;
        /// <summary>
        /// Assigned only in LoadLayout, so SaveLayout relies on SetUpTheLook having run first.
        /// </summary>
        private string _layoutFullFileName;
        private readonly IGuiContext _context;
        private bool _disposed;

        /// <summary>
        /// Returns the existing control, or null before the first GetInstance(context) or after
        /// Dispose.
        /// </summary>
        public static GridControlClass GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Creates the control on the first call; later calls ignore the given context and return
        /// the existing one.
        /// </summary>
        public static GridControlClass GetInstance(IGuiContext guiContext)
        {
            return instance ?? (instance = new GridControlClass(guiContext));
        }

        public GridViewClass GridView { get; }
        public RepositoryItemDateEdit DateRepositoryItem => _dateRepositoryItem;

        /// <summary>
        /// Private so that creation goes through GetInstance; sets the view as MainView, then
        /// builds the repository items that CustomRowCellEdit hands out.
        /// </summary>
        private GridControlClass(IGuiContext context)
        {
            gifHelpers = new Dictionary<int, AnimatedGifImageHelper>();

            GridView = new GridViewClass(context);
            ViewCollection.Add(GridView);
            MainView = GridView;
            Dock = DockStyle.Bottom;

            // Must be assigned before the button captions below, which call _context.Tools.
            _context = context;

            // A null date is shown as the localizer's NeverString instead of an empty cell; its
            // buttons are cleared below so no dropdown appears.
            _dateRepositoryItem = new RepositoryItemDateEdit
            {
                NullDate = null,
                NullText = ServiceContainer.Default.GetService<IGridLocalizer>().NeverString
            };
            _dateRepositoryItem.DisplayFormat.SetUpDateColumnDateFormat();
            _dateRepositoryItem.Buttons.Clear();

            _noneditedButtonEdit = new RepositoryItemButtonEdit { TextEditStyle = TextEditStyles.HideTextEditor };
            _noneditedButtonEdit.Buttons.Clear();

            _issueriButtonEdit = new RepositoryItemButtonEdit {TextEditStyle = TextEditStyles.HideTextEditor};
            _issueriButtonEdit.Buttons.Clear();
            // Captions are the localized text lowercased and wrapped in brackets, so a text
            // "Solve" would show as "[solve]".
            _issueriButtonEdit.Buttons.Add(new EditorButton(ButtonPredefines.Glyph)
            {
                Appearance = { Font = GuiSettings.GridTextFont, ForeColor = GuiSettings.BlueBorderColor },
                Caption = $"[{_context.Tools.GetString(FenlaVio.Localization.IssueManager.Solve).ToLower()}]"
            });
            // The click handler works on the focused row, not on a row read from the sender.
            _issueriButtonEdit.ButtonClick += IssueriButtonEdit_ButtonClick;

            _editedSettingsButtonEdit = new RepositoryItemButtonEdit { TextEditStyle = TextEditStyles.HideTextEditor };
            _editedSettingsButtonEdit.Buttons.Clear();
            _editedSettingsButtonEdit.Buttons.Add(new EditorButton(ButtonPredefines.Glyph)
            {
                Caption = $"[{_context.Tools.GetString(ColumnsControl.Edited).ToLower()}]",
                Appearance =
                {
                    Font = GuiSettings.GridTextFont,
                    ForeColor = GuiSettings.EditedSettingForeColor
                },
                AppearanceDisabled =
                {
                    BackColor = Color.White,
                    Font = GuiSettings.GridTextFont,
                    ForeColor = GuiSettings.EditedSettingForeColor
                }
            });
            _editedSettingsButtonEdit.ButtonClick += EditedSettings_ButtonClicked;

            // Tooltip text is worked out on each hover in ToolTipController_GetActiveObjectInfo.
            ToolTipController = new ToolTipController();
            ToolTipController.GetActiveObjectInfo += ToolTipController_GetActiveObjectInfo;

            // Each 100 ms tick repaints the active indicators, which sets the pace of the loading
            // animation.
            timer = new Timer { Interval = 100 };
            timer.Tick += TimerRowIndicator_Tick;
        }

        private void EditedSettings_ButtonClicked(object sender, ButtonPressedEventArgs e)
        {
            // Acts on GridView.SelectedComputer, whichever row was clicked.
            StatusGridControl.Instance.GridPanel.ManageEditedSettings(GridView.SelectedComputer);
        }

        /// <summary>
        /// Does nothing when the focused row is not a GridComputer or has no issue; after Resolve,
        /// the row and layout are refreshed so CustomRowCellEdit can pick a new editor for the
        /// Issues cell.
        /// </summary>
        private void IssueriButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var gridComputer = GridView.GetRow(GridView.FocusedRowHandle) as GridComputer;
            var issue = gridComputer?.GetIssueType();
            if (issue == null)
                return;
            issue.Resolve(gridComputer);
            GridView.RefreshRow(GridView.FocusedRowHandle);
            GridView.LayoutChanged();
        }

        /// <summary>
        /// Binds an empty GridComputer list first so the view has columns, then restores the saved
        /// layout and styles every column before hooking the view events.
        /// </summary>
        public void SetUpTheLook()
        {
            DataSource = new BindingList<GridComputer>();
            // When a saved layout was restored, its column visibility wins; otherwise each column
            // gets its default visibility from GridComputer.
            var isLayoutLoaded = LoadLayout();
            for (int i = 0; i < GridView.Columns.Count; i++)
            {
                if (!(GridView.Columns.Count > 0))
                    continue;

                var column = GridView.Columns[i];
                column.AppearanceHeader.Font = GuiSettings.GridTextFont;
                column.AppearanceCell.Font = GuiSettings.GridTextFont;
                column.AppearanceHeader.ForeColor = GuiSettings.GridTextForeColor;
                column.AppearanceCell.ForeColor = GuiSettings.GridTextForeColor;
                // Editing is off for all columns; only Issues and MemberOfGroup turn it back on
                // below, so that their cell buttons can be clicked.
                column.OptionsColumn.AllowEdit = false;
                if (!isLayoutLoaded)
                {
                    column.Visible = column.FieldName.IsVisibleColumnByDefault(typeof(GridComputer));
                }
                switch (column.FieldName)
                {
                    // These three columns are kept out of the customization form, and they are
                    // also hidden further down, so users cannot show them.
                    case "ID":
                    case "EditedSettings":
                    case "IsActiveJob":
                        column.OptionsColumn.ShowInCustomizationForm = false;
                        break;
                    case "Issues":
                    case "MemberOfGroup":
                        // ShowAlways draws the cell buttons without the cell having to enter edit
                        // mode first.
                        column.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
                        column.OptionsColumn.AllowEdit = true;
                        column.OptionsColumn.ReadOnly = false;
                        break;
                }
                // The caption comes from the ColumnsControl property with the same name as the
                // field; a column without such a property keeps its default caption.
                var localString = typeof(ColumnsControl).GetValueByPropertyName<LocalString>(column.FieldName);
                if (localString != null)
                {
                    column.Caption = _context.Tools.GetString(localString);
                }
            }
            SetDefaultColumnsAllignment();
            GridView.OptionsFilter.AllowFilterEditor = false;
            GridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            GridView.OptionsSelection.EnableAppearanceHideSelection = false;
            GridView.OptionsSelection.EnableAppearanceFocusedRow = true;
            GridView.OptionsSelection.MultiSelect = true;

            // The same light blue for selected and focused rows, so the two look alike with
            // multi-select on.
            var selectedColor = Color.FromArgb(255, 217, 239, 255);
            GridView.FocusRectStyle = DrawFocusRectStyle.None;
            GridView.Appearance.SelectedRow.BackColor = selectedColor;
            GridView.Appearance.FocusedRow.BackColor = selectedColor;
            GridView.Appearance.FocusedRow.ForeColor = Color.Black;

            GridView.OptionsView.ColumnAutoWidth = true;
            GridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            GridView.OptionsView.GroupDrawMode = GroupDrawMode.Default;
            GridView.OptionsView.ShowGroupPanel = true;
            GridView.OptionsView.ShowFooter = false;

            // 19 px gives the indicator room for the loading image drawn in
            // GridView_CustomDrawRowIndicator.
            GridView.IndicatorWidth = 19;
            GridView.OptionsView.ShowIndicator = true;

            GridView.OptionsHint.ShowCellHints = false;
            GridView.OptionsHint.ShowColumnHeaderHints = false;
            GridView.OptionsHint.ShowFooterHints = false;

            GridView.OptionsCustomization.AllowColumnResizing = true;
            GridView.OptionsCustomization.AllowColumnMoving = true;
            GridView.OptionsCustomization.AllowGroup = true;
            GridView.OptionsCustomization.AllowFilter = true;

            GridView.OptionsMenu.ShowAutoFilterRowItem = false;
            GridView.OptionsMenu.EnableGroupPanelMenu = true;
            GridView.OptionsMenu.EnableFooterMenu = true;
            GridView.OptionsMenu.EnableColumnMenu = true;
            // Set after the layout is restored, so these columns stay hidden even if a saved
            // layout had shown them.
            if (GridView.Columns.Count > 0)
            {
                GridView.Columns.ColumnByFieldName("ID").Visible = false;
                GridView.Columns.ColumnByFieldName("EditedSettings").Visible = false;
                GridView.Columns.ColumnByFieldName("IsActiveJob").Visible = false;
            }
            GridView.MouseUp += GridView_MouseUp;
            GridView.CustomDrawCell += View_CustomDrawCell;
            GridView.CustomRowCellEdit += GridView_CustomRowCellEdit;
            GridView.PopupMenuShowing += GridView_PopupMenuShowing;
            // Dragging, resizing or moving a column each writes the whole layout to disk at once.
            GridView.DragObjectDrop += (sender, e) => SaveLayout();
            GridView.ColumnWidthChanged += (sender, e) => SaveLayout();
            GridView.ColumnPositionChanged += (sender, e) => SaveLayout();
            GridView.CustomDrawRowIndicator += GridView_CustomDrawRowIndicator;
            GridView.SelectionChanged += (sender, e) => StatusGridControl.Instance.GridPanel.UpdateButtons();

        }

        /// <summary>
        /// Stops itself once no data row has an active job. A row that is null makes IsActiveJob
        /// throw; that exception is logged and the rest of that tick is skipped.
        /// </summary>
        private void TimerRowIndicator_Tick(object sender, EventArgs e)
        {
            try
            {
                bool needContinue = false;
                // Data rows have handles 0 to DataRowCount - 1, so group rows are not visited.
                // Invalidating an indicator repaints it, and that repaint advances the frame.
                for (int i = 0; i < GridView.DataRowCount; i++)
                {
                    if (!GetGridComputerByRowHandle(i).IsActiveJob)
                    {
                        continue;
                    }
                    needContinue = true;
                    GridView.InvalidateRowIndicator(i);
                }
                if (!needContinue)
                {
                    timer.Stop();
                }
            }
            catch (NullReferenceException ex)
            {
                _context.Tools.LogDebug(ex);
            }
        }

        /// <summary>
        /// Replaces the default indicator of an active-job row with the next gif frame, and keeps
        /// gifHelpers and the timer in step with which rows are active.
        /// </summary>
        private void GridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // The auto-filter row has no computer behind it.
            if (e.RowHandle == GridControl.AutoFilterRowHandle)
                return;
            var rowHandle = e.RowHandle;
            var computer = GetGridComputerByRowHandle(e.RowHandle);
            // Cells that are not indicators, missing rows and idle computers drop their helper, so
            // a handle that becomes active again starts with a new helper.
            if (!e.Info.IsRowIndicator || computer == null || !computer.IsActiveJob)
            {
                if (gifHelpers.ContainsKey(rowHandle))
                {
                    gifHelpers.Remove(rowHandle);
                }
                return;
            }
            // Drawing an active row is what starts the timer; the tick stops it again.
            if (!timer.Enabled)
            {
                timer.Start();
            }
            if (!gifHelpers.ContainsKey(rowHandle))
            {
                gifHelpers.Add(rowHandle, new AnimatedGifImageHelper(Resources.loading_small));
            }
            // With no image index the default painter draws only the background, and the gif frame
            // is drawn on top.
            e.Info.ImageIndex = -1;
            var bitmap = Resources.loading_small;
            var rectangle = e.Bounds;
            e.Painter.DrawObject(e.Info);
            // The frame is centered with integer division: for bounds 19 px wide and an image 16
            // px wide, x = X + (19 - 16) / 2 = X + 1.
            e.Graphics.DrawImage(gifHelpers[rowHandle].GetNextFrame(), rectangle.X + (rectangle.Width - bitmap.Size.Width) / 2, rectangle.Y + (rectangle.Height - bitmap.Size.Height) / 2);
            // This bitmap is only used to measure the image size and is disposed after drawing.
            bitmap.Dispose();
            e.Handled = true;
        }

        /// <summary>
        /// A direct cast, so a row that is not a GridComputer throws, while a handle with no row
        /// gives null.
        /// </summary>
        private GridComputer GetGridComputerByRowHandle(int rowHandle)
        {
            return (GridComputer)GridView.GetRow(rowHandle);
        }

        /// <summary>
        /// The column menu gets one item that switches auto width to the opposite of its current
        /// state; the group panel menu hides four built-in commands.
        /// </summary>
        private void GridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            switch (e.MenuType)
            {
                case GridMenuType.Column:
                    var column = e.Menu as GridViewColumnMenu;
                    // The item is built before the null check, so it is only added when the menu
                    // really is a column menu.
                    var item = GridView.OptionsView.ColumnAutoWidth ? new DXMenuItem(_context.Tools.GetString(Localization.GridMainControl.ColumnsCustomWidth), (s, args) => GridView.OptionsView.ColumnAutoWidth = false) :
                        new DXMenuItem(_context.Tools.GetString(Localization.GridMainControl.ColumnsAutoWidth), (s, args) => GridView.OptionsView.ColumnAutoWidth = true);
                    if (column == null)
                        return;
                    column.Items.Add(item);
                    break;
                case GridMenuType.Group:
                    foreach (DXMenuItem menuItem in e.Menu.Items)
                    {
                        // Only items tagged with a GridStringId are built-in commands that can be
                        // matched below.
                        if (!(menuItem.Tag is GridStringId))
                            continue;
                        switch ((GridStringId)menuItem.Tag)
                        {
                            case GridStringId.MenuColumnGroupBox:
                            case GridStringId.MenuGroupPanelFullExpand:
                            case GridStringId.MenuGroupPanelFullCollapse:
                            case GridStringId.MenuGroupPanelClearGrouping:
                                menuItem.Visible = false;
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Aligns every column header to the near (left) edge.
        /// </summary>
        private void SetDefaultColumnsAllignment()
        {
            for (int i = 0; i < GridView.Columns.Count; i++)
            {
                if (!(GridView.Columns.Count > 0))
                    continue;
                GridView.Columns[i].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Near;
            }
        }

        /// <summary>
        /// A right-click outside column headers and the group panel opens the view's own menu when
        /// the grid is empty or the click missed every row.
        /// </summary>
        private void GridView_MouseUp(object sender, MouseEventArgs e)
        {
            var point = GridView.GridControl.PointToClient(Control.MousePosition);
            GridHitInfo hitInfo = GridView.CalcHitInfo(point);
            if (((hitInfo.HitTest == GridHitTest.Column)
                 || (hitInfo.HitTest == GridHitTest.GroupPanel) || (hitInfo.HitTest == GridHitTest.GroupPanelColumn))
                || hitInfo.HitTest == GridHitTest.GroupPanelColumnFilterButton)
                return;
            if (e.Button != MouseButtons.Right)
                return;
            if (GridView.DataRowCount == 0)
            {
                GridView.BuildMenuZeroDataCount();
            }
            else if (GridView.DataRowCount > 0)
            {
                GridHitInfo info = GridView.CalcHitInfo(GridView.GridControl.PointToClient(Control.MousePosition));
                if (!info.InRow)
                {
                    GridView.BuildMenuZeroDataCount();
                }
            }
        }

        /// <summary>
        /// Issues cells show the solve button only when they have text. MemberOfGroup cells show
        /// the edited button when EditedSettings is set. Any date column then gets the date editor,
        /// overriding whatever was chosen above.
        /// </summary>
        private void GridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            switch (e.Column.FieldName)
            {
                case "Issues":
                    e.RepositoryItem = string.IsNullOrEmpty(e.CellValue?.ToString())
                        ? _noneditedButtonEdit
                        : _issueriButtonEdit;
                    break;
                case "MemberOfGroup":
                    var computer = GridView.GetRow(e.RowHandle) as GridComputer;
                    // Without a computer the method returns early, so the date check below is
                    // skipped for this cell.
                    if (computer == null)
                        return;
                    e.RepositoryItem = computer.EditedSettings ? _editedSettingsButtonEdit : _noneditedButtonEdit;
                    break;
            }
            if (!e.Column.FieldName.IsGridColumnDateColumn())
            {
                return;
            }
            e.RepositoryItem = _dateRepositoryItem;
        }

        /// <summary>
        /// Colors cells from the computer's model and issue; rows that are not GridComputer keep
        /// their default look.
        /// </summary>
        private void View_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var computer = GridView.GetRow(e.RowHandle) as GridComputer;
            if (computer == null)
                return;

            switch (e.Column.FieldName)
            {
                case "Protection":
                    var protection = computer.GetModel().Protection;
                    // Any status other than NotProtected or Unknown is drawn in green.
                    var protectionColor = Color.FromArgb(0, 148, 0);
                    switch (protection)
                    {
                        case ProtectionStatus.NotProtected:
                            protectionColor = Color.FromArgb(255, 95, 0);
                            break;
                        case ProtectionStatus.Unknown:
                            protectionColor = Color.FromArgb(234, 61, 24);
                            break;
                    }
                    e.Appearance.ForeColor = protectionColor;
                    e.Appearance.FontStyleDelta = FontStyle.Bold;
                    break;
                // Critical issues are drawn in red-orange and High in orange; other levels are
                // only bolded in the normal color.
                case "Issues":
                    var issue = computer.GetIssueType();
                    if (issue == null)
                        return;
                    e.Appearance.FontStyleDelta = FontStyle.Bold;
                    switch (issue.GetIssueLevel())
                    {
                        case IssueLevel.Critical:
                            e.Appearance.ForeColor = Color.FromArgb(234, 61, 24);
                            break;
                        case IssueLevel.High:
                            e.Appearance.ForeColor = Color.FromArgb(255, 95, 0);
                            break;
                    }
                    break;
                // Any infection count above zero turns its cell red-orange, whichever period it
                // covers.
                case "InfectionsLastDay":
                    if (computer.GetModel().InfectionsLastDay > 0)
                    {
                        e.Appearance.ForeColor = Color.FromArgb(234, 61, 24);
                    }
                    break;
                case "InfectionsLastWeek":
                    if (computer.GetModel().InfectionsLastWeek > 0)
                    {
                        e.Appearance.ForeColor = Color.FromArgb(234, 61, 24);
                    }
                    break;
                case "InfectionsLastMonth":
                    if (computer.GetModel().InfectionsLastMonth > 0)
                    {
                        e.Appearance.ForeColor = Color.FromArgb(234, 61, 24);
                    }
                    break;
            }
        }
        /// <summary>
        /// Creates the settings folder so that SaveLayout can write to it later. Returns true only
        /// when the file existed and was restored; any exception is logged and gives false, which
        /// brings back the default column visibility.
        /// </summary>
        private bool LoadLayout()
        {
            var layoutLoaded = false;
            try
            {
                var layoutPath = Paths.Combine(Paths.GuiSettingsFolder, GRID_SETTINGS_DIRECTORY);
                if (!System.IO.Directory.Exists(layoutPath))
                {
                    System.IO.Directory.CreateDirectory(layoutPath);
                }
                _layoutFullFileName = Paths.Combine(layoutPath, CLIENT_LAYOUT_FILE_NAME);
                if (System.IO.File.Exists(_layoutFullFileName))
                {
                    GridView.RestoreLayoutFromXml(_layoutFullFileName);
                    layoutLoaded = true;
                }
            }
            catch (Exception ex)
            {
                _context.Tools.LogDebug(ex);
                return false;
            }
            return layoutLoaded;
        }

        /// <summary>
        /// Errors are logged, not thrown, so a failed write does not break the resize or move that
        /// triggered it.
        /// </summary>
        private void SaveLayout()
        {
            try
            {
                GridView.SaveLayoutToXml(_layoutFullFileName);
            }
            catch (Exception ex)
            {
                _context.Tools.LogDebug(ex);
            }
        }

        /// <summary>
        /// Gives a tooltip only when a cell's text or a header's caption does not fit, or when the
        /// pointer is over an active-job indicator; otherwise e.Info is set to null.
        /// </summary>
        private void ToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            ToolTipControlInfo info = null;
            var view = GetViewAt(e.ControlMousePosition) as GridView;
            if (view == null)
                return;

            // Space kept for a button caption; 1 px when the cell has no button editor.
            var width = 1;
            var hitInfo = view.CalcHitInfo(e.ControlMousePosition);
            if (hitInfo.InRowCell)
            {
                var vi = view.GetViewInfo() as GridViewInfo;
                if (vi == null)
                    return;

                var cellViewInfo = vi.GetGridCellInfo(hitInfo.RowHandle, hitInfo.Column);
                var cellBounds = cellViewInfo.CellValueRect;
                // The raw value is measured first; the display text is used only when the value is
                // null.
                var displayText = view.GetRowCellValue(hitInfo.RowHandle, hitInfo.Column)?.ToString() ?? view.GetRowCellDisplayText(hitInfo.RowHandle, hitInfo.Column);
                var textSize = TextRenderer.MeasureText(displayText, cellViewInfo.Appearance.Font);
                var editor = cellViewInfo.Editor as RepositoryItemButtonEdit;
                if (editor != null && editor.Buttons.Count != 0)
                {
                    width = TextRenderer.MeasureText(editor.Buttons[0].Caption, editor.Buttons[0].Appearance.Font).Width;
                }
                // For a cell 100 px wide with a 40 px button caption, text 65 px wide gives 65 >=
                // 60, so a tooltip is shown.
                if (textSize.Width >= cellBounds.Width - width)
                {
                    info = new ToolTipControlInfo(view, displayText);
                }
            }
            else if (hitInfo.InColumn)
            {
                var columnHeaderSize = TextRenderer.MeasureText(hitInfo.Column.Caption, hitInfo.Column.AppearanceHeader.Font);
                // Headers have no button, so only the 1 px margin is kept.
                if (columnHeaderSize.Width >= hitInfo.Column.Width - width)
                {
                    info = new ToolTipControlInfo(view, hitInfo.Column.Caption);
                }
            }
            else if (hitInfo.HitTest == GridHitTest.RowIndicator)
            {
                // Each hover over an active indicator makes two calls through the proxy executor,
                // and any empty result ends without a tooltip.
                var gridComputer = GetGridComputerByRowHandle(hitInfo.RowHandle);
                if (gridComputer == null || !gridComputer.IsActiveJob)
                    return;

                var activeJob =
                    _context.Proxy.Executor.Execute(s => s.GetActiveHostJobsByComputerId(gridComputer.ID))
                        .FirstOrDefault();

                if (activeJob == null)
                    return;

                var operationStep =
                    _context.Proxy.Executor.Execute(
                        s => s.GetHostJobOperationStep(activeJob));

                if (operationStep == null)
                    return;

                // The tooltip text comes from the job's progress, not from the step fetched above,
                // which only gates whether a tooltip is shown.
                var progress = activeJob.GetProgress(_context);

                info = new ToolTipControlInfo(view,
                    $"Step name - {progress.StepName} - {progress.Message}");
            }

            e.Info = info;
        }

        /// <summary>
        /// The _disposed flag makes repeat calls do nothing; stops the timer before the view and
        /// editors it repaints are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_disposed) return;
            if (disposing)
            {
                timer?.Stop();
                timer?.Dispose();

                GridView?.Dispose();
                _noneditedButtonEdit?.Dispose();
                _issueriButtonEdit?.Dispose();
                _editedSettingsButtonEdit?.Dispose();
                _dateRepositoryItem?.Dispose();

                if (gifHelpers != null && gifHelpers.Count != 0)
                {
                    foreach (var gifHelper in gifHelpers.Values)
                    {
                        gifHelper.Dispose();
                    }
                    gifHelpers?.Clear();
                }
                // Clearing the shared field makes the next GetInstance(context) build a new
                // control.
                instance = null;
            }
            base.Dispose(disposing);
            _disposed = true;
        }
    }
}
