namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableWhileListEditor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using BranoMex.Entities.Communication.ComputerSettings;
    using Context;
    using Controls;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using Localization;

    /// <summary>
    /// Drop-down of an exclusion list editor: the entries (type and path) with buttons to add a
    /// file, a folder or a process and to remove an entry, and OK and Cancel. A path cell opens the
    /// list of environment variables; the chosen one is appended to the path. The scanning list
    /// holds Scanner entries, the monitoring list File Guard and Behavior Blocker entries (as the
    /// server splits them).
    /// </summary>
    public class WhiteListContainerControl : PopupContainerControl
    {
        private readonly IGuiContext _context;
        private readonly bool _monitoringEntries;
        private readonly BindingList<WhiteEntry> _entries = new BindingList<WhiteEntry>();
        private readonly GridControl gcEntries;
        private readonly GridView gvEntries;
        private readonly GridColumn colItem;
        private readonly VariableContainerControl _variableContainer;

        public WhiteListContainerControl(IGuiContext context, List<WhiteEntry> whiteEntries, bool monitoringEntries)
        {
            _context = context;
            _monitoringEntries = monitoringEntries;
            Appearance.BackColor = Color.White;
            Size = new Size(650, 420);

            var pButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 46, BorderStyle = BorderStyles.NoBorder };
            var bSave = new CustomButton { CustomStyle = CustomStyle.Invert, Size = new Size(130, 34), Location = new Point(360, 6), Text = context.Tools.GetString(Localization.Common.Ok) };
            var bCancel = new CustomButton { CustomStyle = CustomStyle.Invert, Size = new Size(130, 34), Location = new Point(506, 6), Text = context.Tools.GetString(Localization.Common.Cancel) };
            bSave.Click += (s, e) => OwnerEdit.ClosePopup();
            bCancel.Click += (s, e) => OwnerEdit.CancelPopup();
            pButtons.Controls.Add(bSave);
            pButtons.Controls.Add(bCancel);

            var pAdd = new PanelControl { Dock = DockStyle.Top, Height = 46, BorderStyle = BorderStyles.NoBorder };
            // The buttons are 130 px wide and start 140 px apart (6, 146, 286), which leaves a 10
            // px gap.
            AddButton(pAdd, "Add file", WhiteEntryType.File, 6);
            AddButton(pAdd, context.Tools.GetString(CustomScanScreen.AddFolder), WhiteEntryType.Folder, 146);
            // Process entries are offered only for the monitoring list.
            if (monitoringEntries)
            {
                AddButton(pAdd, "Add process", WhiteEntryType.Process, 286);
            }

            var riteType = new RepositoryItemTextEdit();
            var ribeRemove = new RepositoryItemButtonEdit { TextEditStyle = TextEditStyles.HideTextEditor };
            ribeRemove.Buttons.Clear();
            ribeRemove.Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Image = FenlaVio.Properties.Resources.RecycleBin, ToolTip = context.Tools.GetString(WhiteListUserControl.Remove) });
            ribeRemove.ButtonClick += Remove_ButtonClick;
            var ripcePath = new RepositoryItemPopupContainerEdit { TextEditStyle = TextEditStyles.Standard };
            _variableContainer = new VariableContainerControl(context);
            ripcePath.PopupControl = _variableContainer;
            // The chosen variable is appended to the path text, not put in its place. If the path
            // is null the variable stands alone, and with no selection the value is left
            // unchanged.
            ripcePath.QueryResultValue += (s, e) =>
            {
                if (!string.IsNullOrEmpty(_variableContainer.SelectedVariable))
                {
                    e.Value += _variableContainer.SelectedVariable;
                }
            };

            gcEntries = new GridControl { Dock = DockStyle.Fill };
            gvEntries = new GridView(gcEntries);
            gcEntries.MainView = gvEntries;
            gcEntries.RepositoryItems.AddRange(new RepositoryItem[] { riteType, ribeRemove, ripcePath });
            var colType = new GridColumn { FieldName = nameof(WhiteEntry.EntryType), Caption = context.Tools.GetString(WhitelistScreen.Type), ColumnEdit = riteType, Visible = true, Width = 90 };
            // The type is fixed when the entry is added and can't be edited in the grid.
            colType.OptionsColumn.AllowEdit = false;
            colItem = new GridColumn { FieldName = nameof(WhiteEntry.EntryValue), Caption = context.Tools.GetString(WhiteListUserControl.Path), ColumnEdit = ripcePath, Visible = true, Width = 460 };
            // The column has no FieldName, so it is unbound and shows only the remove button, with
            // its text hidden.
            var colRemove = new GridColumn { Name = "colRemove", Caption = context.Tools.GetString(WhiteListUserControl.Remove), ColumnEdit = ribeRemove, Visible = true, Width = 60 };
            gvEntries.Columns.AddRange(new[] { colType, colItem, colRemove });
            gvEntries.OptionsView.ShowGroupPanel = false;
            gvEntries.OptionsView.ShowIndicator = false;
            // A BindingList lets adds and removes show in the grid without a manual refresh.
            gcEntries.DataSource = _entries;

            // The fill grid is added first so the top and bottom panels dock before it and the
            // grid takes the space between them.
            Controls.Add(gcEntries);
            Controls.Add(pAdd);
            Controls.Add(pButtons);

            SetWhiteEntries(whiteEntries);
        }

        private void AddButton(Control parent, string text, WhiteEntryType type, int x)
        {
            var button = new CustomButton { Size = new Size(130, 34), Location = new Point(x, 6), Text = text };
            button.Click += (s, e) => AddEntry(type);
            parent.Controls.Add(button);
        }

        /// <summary>
        /// Copies of the entries are edited, so Cancel leaves the cell's list untouched.
        /// </summary>
        public void SetWhiteEntries(List<WhiteEntry> whiteEntries)
        {
            _entries.Clear();
            // A null list leaves the editor empty.
            if (whiteEntries == null) return;
            foreach (var entry in whiteEntries)
            {
                // Only these five fields are copied; a field added to WhiteEntry must be added
                // here too, or it is lost on every edit.
                _entries.Add(new WhiteEntry { Guid = entry.Guid, EntryType = entry.EntryType, EntryValue = entry.EntryValue, Permissions = entry.Permissions, IsManaged = entry.IsManaged });
            }
        }

        public List<WhiteEntry> GetWhiteEntries()
        {
            // PostEditor commits a cell that is still being edited, so a typed path is part of the
            // result.
            gvEntries.PostEditor();
            // This returns a new list of the edited copies.
            return _entries.ToList();
        }

        /// <summary>
        /// Ctrl+C copies the focused entry's path, Ctrl+V puts the clipboard text into it.
        /// </summary>
        public void ForwardHotKeys(object sender, KeyEventArgs e)
        {
            var entry = gvEntries.GetFocusedRow() as WhiteEntry;
            if (entry == null) return;
            if (e.KeyCode == Keys.C && !string.IsNullOrEmpty(entry.EntryValue))
            {
                Clipboard.SetText(entry.EntryValue);
            }
            else if (e.KeyCode == Keys.V && Clipboard.ContainsText())
            {
                // The pasted text is trimmed, and RefreshData redraws the grid with the new path.
                entry.EntryValue = Clipboard.GetText().Trim();
                gvEntries.RefreshData();
            }
        }

        private void AddEntry(WhiteEntryType type)
        {
            // Folders use the folder browser; files and processes use a file dialog, each with its
            // own filter.
            string path = type == WhiteEntryType.Folder ? GetFolderPath() : GetFilePath(type);
            // A cancelled dialog adds nothing.
            if (path == null) return;

            _entries.Add(new WhiteEntry
            {
                Guid = Guid.NewGuid().ToString(),
                EntryType = type,
                EntryValue = path,
                Permissions = _monitoringEntries
                    ? WhiteEntryPermissionType.FileGuard | WhiteEntryPermissionType.BehaviorBlocker
                    : WhiteEntryPermissionType.Scanner
            });
            // Add appends, so the new entry is last in the list. GetRowHandle maps that list index
            // to the grid row.
            gvEntries.FocusedRowHandle = gvEntries.GetRowHandle(_entries.Count - 1);
        }

        /// <summary>
        /// Returns null when the dialog is cancelled.
        /// </summary>
        private string GetFilePath(WhiteEntryType type)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = _context.Tools.GetString(type == WhiteEntryType.Process ? WhitelistScreen.ProcessFileDialogDefaultExt : WhitelistScreen.UserFileDialogDefaultExt);
                dialog.Title = _context.Tools.GetString(WhitelistScreen.UserFileDialogTitle);
                dialog.Multiselect = false;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private string GetFolderPath()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = _context.Tools.GetString(WhitelistScreen.UserDirectoryDialogTitle);
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
            }
        }

        private void Remove_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The entry removed is the focused row, so removal depends on the clicked row being
            // the focused one.
            var entry = gvEntries.GetFocusedRow() as WhiteEntry;
            if (entry != null)
            {
                _entries.Remove(entry);
            }
        }
    }
}
