using System.Drawing;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableCheckEditor
{
    /// <summary>
    /// A check box editor for bool settings. Its open editor has a reset button at the right that
    /// resets the row to its inherited value; bold text marks a value set on the group.
    /// </summary>
    public sealed class RepositoryItemResetableCheckEdit : RepositoryItemCheckEdit, IInheritanceRepositoryItem
    {
        private readonly ISupportInheritance _supportInheritance;

        public RepositoryItemResetableCheckEdit(ISupportInheritance supportInheritance)
        {
            _supportInheritance = supportInheritance;
        }

        public void IsInherited(bool isInherited)
        {
            // FontStyleDelta changes only the weight on top of the base font: regular for an
            // inherited value, bold for one set on the group.
            Appearance.FontStyleDelta = isInherited ? FontStyle.Regular : FontStyle.Bold;
        }

        protected override BaseEdit CreateEditorInstance()
        {
            // Each editor instance that is opened gets its own reset button, and every one of them
            // is wired to the same _supportInheritance.
            return new ResetableCheckEdit(_supportInheritance);
        }

        private sealed class ResetableCheckEdit : CheckEdit
        {
            public ResetableCheckEdit(ISupportInheritance supportInheritance)
            {
                var guiContext = ServiceContainer.Default.GetService<IGuiContext>();
                // The button is docked right inside the check edit and is 20 px wide, so the reset
                // glyph sits at the right edge of the open editor.
                var resetButton = new PictureBox
                {
                    Image = FenlaVio.Properties.Resources.reset_16x16,
                    SizeMode = PictureBoxSizeMode.CenterImage,
                    Width = 20,
                    Dock = DockStyle.Right,
                    Cursor = Cursors.Hand
                };
                new ToolTip().SetToolTip(resetButton, guiContext.Tools.GetString(SettingsRepositories.ResetToOriginalToolTip));
                // ResetActiveSettings takes no row argument, so it resets whatever the inheritance
                // source treats as active.
                resetButton.Click += (sender, e) => supportInheritance.ResetActiveSettings();
                Controls.Add(resetButton);
            }
        }
    }
}
