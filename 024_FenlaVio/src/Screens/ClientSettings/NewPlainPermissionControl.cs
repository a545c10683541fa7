/*
 * Shows a settings object in a property grid and sends each edit through the callbacks given to
 * the constructor: one writes a field, one resets it, and one reports whether it is inherited.
 * Draw events pick each leaf row's editor, grey out rows that _slavePropertiesDictionary reports
 * as disabled, and make non-inherited values bold. While an editor is open, every intermediate
 * value is written through at once. The first change records the field's original value and
 * inheritance state, so an edit that closes without CellValueChanged can be undone. SetSource
 * fills the grid, expands it and fits its height to its rows.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BranoMex.Common;
using BranoMex.Common.Attributes;
using BranoMex.Entities.Db.System;
using FenlaVio.Controls;
using Gui.Controls.DataTypes;
using FenlaVio.Helpers;
using FenlaVio.Screens.ClientSettings.Helpers;
using FenlaVio.Screens.ClientSettings.RepositoryEditors;
using FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces;
using FenlaVio.Screens.Common;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace FenlaVio.Screens.ClientSettings
{
    public partial class NewPlainPermissionControl : Screen, ISupportInheritance
    {
        /// <summary>
        /// Owner callbacks: whether a field currently takes its inherited value, write a value for
        /// a field, and reset a field so it is inherited again.
        /// </summary>
        readonly System.Func<string, bool> _isInheritedSettings;
        readonly System.Action<string, object> _setNewValue;
        readonly System.Action<string> _resetValue;
        readonly RepositoryManager _repositoryManager;
        readonly SlavePropertyDictionary _slavePropertiesDictionary;
        /// <summary>
        /// State of the one edit in progress. The first CellValueChanging for a field sets it, and
        /// CellValueChanged or HiddenEditor clears it. A null name means nothing is pending.
        /// </summary>
        string _pendingFieldName;
        object _pendingOriginalValue;
        bool _pendingWasInherited;

        /// <summary>
        /// InitializeComponent wires the grid's events, and they use these fields, so the fields
        /// are assigned before it. HiddenEditor is attached by hand afterwards.
        /// </summary>
        public NewPlainPermissionControl(ScreenController screenController, System.Action<string, object> setNewValue, System.Action<string> resetValue, System.Func<string, bool> isInheritedSettings)
            : base(screenController.GuiContext)
        {
            ScreenController = screenController;
            _isInheritedSettings = isInheritedSettings;
            _setNewValue = setNewValue;
            _resetValue = resetValue;
            _repositoryManager = new RepositoryManager(screenController.GuiContext, this);
            _slavePropertiesDictionary = new SlavePropertyDictionary();

            InitializeComponent();
            // The grid's own scrollbars are off and it docks to the top of this panel, so
            // scrolling is handled by the outer panel.
            SetScrollHelper(new ScrollHelper(xtraScrollableControl, 5));
            propertyGrid.HiddenEditor += propertyGrid_HiddenEditor;
        }

        public void SetSource(UserGroupSettings settingsDataEntry)
        {
            SetSelectedObject(settingsDataEntry);
        }

        /// <summary>
        /// Binds any object to the grid, expands every row and resizes the grid so the whole list
        /// sits inside the scrollable panel.
        /// </summary>
        protected void SetSelectedObject(object settingsDataEntry)
        {
            // We need to this because otherwise (only in debug mode!) we run into a weird bug.
            // If the active editor is a RepositoryChildItem and we set the selected object,
            // the rows disappear until we destroy the editor by clicking somewhere else in the propertygrid.
            propertyGrid.PostEditor();

            this.SuspendLayout();
            propertyGrid.SelectedObject = settingsDataEntry;
            propertyGrid.ExpandAllRows();
            this.ResumeLayout(false);
            CalculateBestSize();
        }

        /// <summary>
        /// Parent rows get a light grey header. Leaf rows get grey text when disabled and bold text
        /// when the field holds its own, non-inherited value.
        /// </summary>
        void propertyGrid_CustomDrawRowHeaderCell(object sender, CustomDrawRowHeaderCellEventArgs e)
        {
            //ustawiam kolor szary dla blokad settings-ow
            if (e.Row.ChildRows != null && e.Row.ChildRows.Count > 0)
            {
                e.Appearance.BackColor = Color.FromArgb(243, 243, 243);
                e.Appearance.BackColor2 = Color.FromArgb(243, 243, 243);
            }
            else
            {
                e.Appearance.ForeColor = !_slavePropertiesDictionary.IsEnabled(e.Row.Properties.FieldName) ? Color.Gray : GuiSettings.GridTextForeColor;

                if (!_isInheritedSettings.Invoke(e.Row.Properties.FieldName))
                {
                    e.Appearance.FontStyleDelta = FontStyle.Bold;
                }
            }
        }

        /// <summary>
        /// Value cells take one of three paths. A row with an editor is restyled, a parent row is
        /// shaded, and any other leaf row gets its editor assigned here. From its next paint that
        /// row takes the first branch.
        /// </summary>
        void propertyGrid_CustomDrawRowValueCell(object sender, CustomDrawRowValueCellEventArgs e)
        {
            if (propertyGrid.SelectedObject == null) return;

            if (e.Row.Properties.RowEdit != null)
            {
                UpdateValueCellStyle(e);
            }
            else if (e.Row.ChildRows != null && e.Row.ChildRows.Count > 0)
            {
                e.Appearance.BackColor = Color.FromArgb(243, 243, 243);
                e.Appearance.BackColor2 = Color.FromArgb(243, 243, 243);
            }
            else
            {
                RepositoryItem repositoryItem;
                // An EditorControlAttribute names a custom editor type, looked up with the field
                // name and current value. Without one, the property type picks the editor. If the
                // manager returns null, the row stays without an editor and this lookup runs again
                // on every paint.
                var controlEditorAttribute = propertyGrid.GetPropertyDescriptor(e.Row).Attributes.OfType<EditorControlAttribute>().FirstOrDefault();
                if (null != controlEditorAttribute)
                    repositoryItem = _repositoryManager.GetRepositoryItem((
                        controlEditorAttribute.EditorType),
                        e.Row.Properties.FieldName,
                        e.Row.Properties.Value);
                else
                {
                    var t = propertyGrid.GetPropertyDescriptor(e.Row).PropertyType;
                    repositoryItem = _repositoryManager.GetRepositoryItem(t);
                }

                if (repositoryItem != null)
                {
                    e.Row.Properties.RowEdit = repositoryItem;
                }
            }
        }

        /// <summary>
        /// Parent rows can't be edited; only their leaf rows open an editor.
        /// </summary>
        void propertyGrid_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (propertyGrid.SelectedObject == null) return;
            var row = propertyGrid.FocusedRow;
            if (row.HasChildren)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Only the first RuleBaseAttribute on the property is checked. A failing value marks the
        /// editor invalid with the attribute's message, which reaches
        /// propertyGrid_InvalidValueException.
        /// </summary>
        void propertyGrid_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (propertyGrid.SelectedObject == null) return;

            var row = propertyGrid.FocusedRow;
            if (row.HasChildren) return;

            var validAttribute = propertyGrid.GetPropertyDescriptor(row).Attributes.OfType<RuleBaseAttribute>().FirstOrDefault();

            if (validAttribute == null) return;

            if (validAttribute.IsValid(e.Value))
            {
                e.ErrorText = string.Empty;
            }
            else
            {
                e.Valid = false;
                e.ErrorText = validAttribute.ErrorMessage;
            }
        }

        void propertyGrid_InvalidValueException(object sender, InvalidValueExceptionEventArgs e)
        {
            // With NoAction the grid raises no message of its own, so the error is shown once,
            // through GuiContext.
            e.ExceptionMode = ExceptionMode.NoAction;

            GuiContext.ShowError(e.ErrorText);
        }

        /// <summary>
        /// Only changes from an open editor are forwarded. Example: typing 1, then 12, into an
        /// inherited field. The first event records the field, its old value and inherited = true,
        /// then writes 1. The second event writes only 12.
        /// </summary>
        void propertyGrid_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            var activeEditor = propertyGrid.ActiveEditor;
            if (activeEditor == null) return;

            if (_pendingFieldName == null)
            {
                _pendingFieldName = e.Row.Properties.FieldName;
                _pendingOriginalValue = e.Row.Properties.Value;
                _pendingWasInherited = _isInheritedSettings.Invoke(_pendingFieldName);
            }
            _setNewValue.Invoke(e.Row.Properties.FieldName, e.Value);
        }

        /// <summary>
        /// A field that was inherited is reset rather than given its old value back, so it stays
        /// inherited instead of becoming an own value equal to the old one.
        /// </summary>
        void propertyGrid_HiddenEditor(object sender, System.EventArgs e)
        {
            // An edit closed without CellValueChanged puts back the value from before it.
            if (_pendingFieldName == null) return;
            var fieldName = _pendingFieldName;
            _pendingFieldName = null;
            if (_pendingWasInherited)
                _resetValue.Invoke(fieldName);
            else
                _setNewValue.Invoke(fieldName, _pendingOriginalValue);
            // Re-reads the bound object so the cell shows the restored value.
            propertyGrid.InvalidateData();
        }

        /// <summary>
        /// Clearing the pending field marks the edit as kept, so a later HiddenEditor won't undo
        /// it.
        /// </summary>
        void propertyGrid_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            _pendingFieldName = null;
            _setNewValue.Invoke(e.Row.Properties.FieldName, e.Value);

            // A master field can enable or disable other rows, so the whole grid is repainted and
            // the draw handlers restyle every row.
            if(_slavePropertiesDictionary.IsMaster(e.Row.Properties.FieldName))
            {
                propertyGrid.Invalidate();
            }
        }

        /// <summary>
        /// Closes any open editor before resetting, so the pending edit is finished first. On a
        /// parent row nothing is reset.
        /// </summary>
        public void ResetActiveSettings()
        {
            propertyGrid.CloseEditor();
            var row = propertyGrid.FocusedRow;
            if (!row.HasChildren)
            {
                var fieldName = row.Properties.FieldName;
                _resetValue.Invoke(fieldName);
                propertyGrid.InvalidateData();
            }
        }

        /// <summary>
        /// Runs on every paint of a row with an editor. It refreshes the master/slave state, the
        /// row's enabled state, the bold font and the editor's inheritance look.
        /// </summary>
        private void UpdateValueCellStyle(CustomDrawRowValueCellEventArgs e)
        {
            var row = e.Row;

            if (row.HasChildren) return;

            var slavePropertiesAttribute = propertyGrid.GetPropertyDescriptor(row).Attributes.OfType<SlavePropertiesAttribute>().FirstOrDefault();

            if (slavePropertiesAttribute != null)
            {
                // A property with SlavePropertiesAttribute must hold a bool; its current value is
                // what enables or disables the listed slave fields.
                _slavePropertiesDictionary.UpdateMasterProperty(row.Properties.FieldName, slavePropertiesAttribute.SlaveProperties, (bool) row.Properties.Value);
            }

            var editorRow = row as EditorRow;

            if (editorRow != null)
            {
                // The editor is enabled or disabled along with its row, so a disabled slave can't
                // be edited.
                editorRow.Enabled = _slavePropertiesDictionary.IsEnabled(row.Properties.FieldName);
                if (editorRow.Properties.RowEdit != null)
                {
                    editorRow.Properties.RowEdit.Enabled = editorRow.Enabled;
                }
            }

            var fontStyle = FontStyle.Regular;

            if (!_isInheritedSettings.Invoke(e.Row.Properties.FieldName))
            {
                fontStyle = FontStyle.Bold;
            }

            e.Appearance.FontStyleDelta = fontStyle;

            var inheritedEditor = e.Row.Properties.RowEdit as IInheritanceRepositoryItem;

            if (inheritedEditor != null)
            {
                //jeżeli jest edytowany to nie mamy nic więcej robić
                //wkurzające jest odświeżenie styla i cofnięcie zmian w edytowanym polu
                if (propertyGrid.ActiveEditor != null && e.Row.Properties.RowEdit is IFocusFreezable)
                {
                    if (e.Row.Properties.RowEdit == propertyGrid.FocusedRow.Properties.RowEdit)
                    {
                        return;
                    }
                }

                // Not bold means the field is inherited.
                inheritedEditor.IsInherited(fontStyle != FontStyle.Bold);
            }
        }

        /// <summary>
        /// Each time an editor opens, it is told whether its field is currently inherited, read
        /// fresh from the callback.
        /// </summary>
        void propertyGrid_ShownEditor(object sender, System.EventArgs e)
        {
            // odświeżamy editora tylko jeżeli jest przez nas uprzednio ustawiony, aby nie wywoływało zbędnie zdarzeń
            var activeEditor = propertyGrid.ActiveEditor;
            var inheritanceRepositoryItem = activeEditor as IInheritanceEdit;

            if (inheritanceRepositoryItem != null)
            {
                var isInherited = _isInheritedSettings.Invoke(propertyGrid.FocusedRow.Properties.FieldName);
                inheritanceRepositoryItem.IsInherited(isInherited);
            }
        }

        /// <summary>
        /// Editors that track focus learn whether their row lost or gained focus, along with the
        /// grid's ShowButtonMode, which the designer sets to ShowForFocusedRow.
        /// </summary>
        private void PropertyGrid_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (null != e.OldRow)
            {
                var editor = e.OldRow.Properties.RowEdit;
                var focus = editor as IFocusRepositoryItem;
                if (null != focus)
                    focus.SetFocusedRow(propertyGrid.ShowButtonMode, false);
            }
            if (null != e.Row)
            {
                RepositoryItem editor = e.Row.Properties.RowEdit;
                IFocusRepositoryItem focus = editor as IFocusRepositoryItem;
                if (null == focus) { return; };
                focus.SetFocusedRow(propertyGrid.ShowButtonMode, true);
            }
        }

        /// <summary>
        /// Calculates the height of the all rows, and set proper control height.
        /// </summary>
        void CalculateBestSize()
        {
            // ViewInfo.Calc runs first so row measurements are current. The operation then walks
            // every row, and its RowHeight becomes the grid's height.
            var calcHeightOperation = new CalcHeightOperation(propertyGrid);
            propertyGrid.ViewInfo.Calc();
            propertyGrid.RowsIterator.DoLocalOperation(calcHeightOperation, propertyGrid.Rows);
            propertyGrid.Height = calcHeightOperation.RowHeight;
        }
    }
}
