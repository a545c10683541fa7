/*
 * Shows a list of permission policy entries as editable rows in a DevExpress property grid and
 * sends edits, resets and inheritance styling through delegates the owner supplies. SetSource
 * wraps the entries in a generated object, and the grid turns that object into rows. While cells
 * are drawn, each value cell gets an editor from the RepositoryManager. Rows whose setting is
 * overridden rather than inherited are drawn bold. Edits go out through setNewValue both while
 * typing and on commit, and ResetActiveSettings asks the owner to drop the focused override before
 * showing the entry's Allowed value again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BranoMex.Common.Attributes;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using FenlaVio.Screens.ClientSettings.RepositoryEditors;
using FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces;
using FenlaVio.Screens.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace FenlaVio.Screens.ClientSettings
{
    public partial class PlainPermissionsControl : Screen, ISupportInheritance
    {
        /// <summary>
        /// Entries from the last SetSource; ResetActiveSettings reads Allowed back from them by
        /// rule name, so it needs SetSource to have run first.
        /// </summary>
        private List<PolicyEntry> _policy;
        private readonly RepositoryManager _repositoryManager;
        /// <summary>
        /// Returns true when the named field takes its value from inherited settings; this drives
        /// bold styling and the editors' inheritance state.
        /// </summary>
        private readonly Func<string, bool> _isInheritedSettings;
        private readonly Action<string, object> _setNewValue;
        private readonly Action<string> _resetValue;

        public PlainPermissionsControl(ScreenController screenController, Action<string, object> setNewValue, Action<string> resetValue,
            Func<string, bool> isInheritedSettings)
            : base(screenController.GuiContext)
        {
            _isInheritedSettings = isInheritedSettings;
            _setNewValue = setNewValue;
            _resetValue = resetValue;
            ScreenController = screenController;
            _repositoryManager = new RepositoryManager(screenController.GuiContext, this);
            InitializeComponent();
        }

        public void SetSource(List<PolicyEntry> policy, UserGroup userGroup)
        {
            // Commits any pending edit so it reaches setNewValue against the old source before the
            // rows are replaced.
            propertyGrid.PostEditor();
            _policy = null;
            _policy = policy;
            // Clearing the selection first drops the old rows and their editors before the new
            // object is bound.
            propertyGrid.SelectedObject = null;
            propertyGrid.SelectedObject = CustomTypeBuilder.CreateNewObject(_policy, PolicyLocaleManager.GetManager(GuiContext.Tools, _policy));
            propertyGrid.ExpandAllRows();
        }

        private void propertyGrid_CustomDrawRowHeaderCell(object sender, CustomDrawRowHeaderCellEventArgs e)
        {
            // Rows with children get a light grey header; leaf rows turn bold when the callback
            // reports the field as not inherited.
            if (e.Row.ChildRows != null && e.Row.ChildRows.Count > 0)
            {
                e.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            }
            else if (!_isInheritedSettings.Invoke(e.Row.Properties.FieldName))
            {
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }
        }

        private void propertyGrid_CustomDrawRowValueCell(object sender, CustomDrawRowValueCellEventArgs e)
        {
            if (this.propertyGrid.SelectedObject == null)
            {
                return;
            }
            // After a row has an editor it is only restyled, so the lookup below runs on the first
            // draw of each row.
            if (e.Row.Properties.RowEdit != null)
            {
                UpdateValueCellStyle(e);
                return;
            }

            RepositoryItem rowEdit = null;

            // An EditorControlAttribute picks the editor type by name; without one the property's
            // type decides. If nothing is returned, RowEdit stays null and the lookup repeats on
            // the next draw.
            var editorTypeAtt = this.propertyGrid.GetPropertyDescriptor(e.Row)
                .Attributes
                .OfType<EditorControlAttribute>().FirstOrDefault();

            if (editorTypeAtt != null)
            {
                rowEdit = _repositoryManager.GetRepositoryItem(editorTypeAtt.EditorType, e.Row.Properties.FieldName, null);
            }
            else
            {
                Type type = this.propertyGrid.GetPropertyDescriptor(e.Row).PropertyType;
                rowEdit = _repositoryManager.GetRepositoryItem(type);
            }
            if (rowEdit != null)
            {
                e.Row.Properties.RowEdit = rowEdit;
            }
        }

        private void UpdateValueCellStyle(CustomDrawRowValueCellEventArgs e)
        {
            BaseRow row = e.Row;
            // The font is set to Regular or Bold on every draw, so a row that goes back to
            // inherited loses its bold.
            if (!row.HasChildren)
            {
                FontStyle fontStyle = FontStyle.Regular;

                if (!_isInheritedSettings.Invoke(e.Row.Properties.FieldName))
                {
                    fontStyle = FontStyle.Bold;
                }

                e.Appearance.FontStyleDelta = fontStyle;
                var inheritedRepositoryItem = e.Row.Properties.RowEdit as IInheritanceRepositoryItem;
                if (inheritedRepositoryItem != null)
                {
                    // The editor is flagged inherited exactly when the font stayed Regular, that
                    // is when the callback returned true.
                    inheritedRepositoryItem.IsInherited(fontStyle != FontStyle.Bold);
                }
            }
        }

        private void propertyGrid_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // CellValueChanging also forwards values, so the owner may receive the same value
            // twice for one edit.
            _setNewValue.Invoke(e.Row.Properties.FieldName, e.Value);
        }
        /// <summary>
        /// Reset to inherited settings for focused row
        /// </summary>
        public void ResetActiveSettings()
        {
            propertyGrid.CloseEditor();
            var row = propertyGrid.FocusedRow;
            if (!row.HasChildren)
            {
                // Only leaf rows are reset; the value shown afterwards comes from the _policy
                // entry whose RuleName equals the row's field name.
                var propertyName = row.Properties.FieldName;
                _resetValue.Invoke(propertyName);
                var policyRecord = _policy.FirstOrDefault(r => r.RuleName == propertyName);
                row.Properties.Value = policyRecord.Allowed;
            }
        }

        private void propertyGrid_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Values are forwarded only while an in-place editor is open.
            BaseEdit editor = propertyGrid.ActiveEditor;
            if (editor != null)
            {
                _setNewValue.Invoke(e.Row.Properties.FieldName, e.Value);
            }
        }

        private void propertyGrid_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The row losing focus and the row gaining focus each tell their editor, if it
            // implements IFocusRepositoryItem, with false or true and the grid's ShowButtonMode.
            if (e.OldRow != null)
            {
                RepositoryItem item = e.OldRow.Properties.RowEdit;
                if (item != null)
                {
                    var focusItem = item as IFocusRepositoryItem;
                    if (focusItem != null)
                    {
                        focusItem.SetFocusedRow(propertyGrid.ShowButtonMode, false);
                    }
                }
            }
            if (e.Row != null)
            {
                RepositoryItem item = e.Row.Properties.RowEdit;
                if (item != null)
                {
                    var focusItem = item as IFocusRepositoryItem;
                    if (focusItem != null)
                    {
                        focusItem.SetFocusedRow(propertyGrid.ShowButtonMode, true);
                    }
                }
            }
        }

        private void propertyGrid_ShownEditor(object sender, EventArgs e)
        {
            BaseEdit editor = propertyGrid.ActiveEditor;

            var inheritedEditor = editor as IInheritanceEdit;

            if (inheritedEditor != null)
            {
                // The editor opens on the focused row, so that row's field name decides the
                // inherited flag.
                var isInheritedSettings = _isInheritedSettings.Invoke(propertyGrid.FocusedRow.Properties.FieldName);

                inheritedEditor.IsInherited(isInheritedSettings);
            }
        }

        public void ResizeControls()
        {
            // IsResizing blocks re-entry during the layout pass below; the finally clears it even
            // if layout throws.
            if (IsResizing)
            {
                return;
            }

            IsResizing = true;
            try
            {
                SuspendLayout();

                // The controls are re-docked from the outer panel inward, so the panel is sized
                // before the grid and description panel inside it.
                SwitchDocking(pMain);
                SwitchDocking(propertyGrid);
                SwitchDocking(propertyDescriptionControl);



                ResumeLayout(true);
                PerformLayout();
                Refresh();
            }
            finally
            {
                IsResizing = false;
            }
        }

        /// <summary>
        /// Takes a control's docking off and puts it back, so it is laid out again at the new size.
        /// </summary>
        private static void SwitchDocking(Control control)
        {
            var dock = control.Dock;
            control.Dock = DockStyle.None;
            control.Dock = dock;
        }
    }
}
