// Stand-ins for DevExpress.XtraGrid.Views.Base.Customization / Views.Grid.Customization (DevExpress is
// served by no registry): the column chooser of a grid view, a small tool window listing the columns that
// are hidden but may be shown (ShowInCustomizationForm); double-clicking one shows it again.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;

namespace DevExpress.XtraGrid.Views.Base.Customization
{
    public class CustomCustomizationForm : XtraForm
    {
        protected CustomCustomizationForm()
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            Text = GridLocalizer.Active.GetLocalizedString(GridStringId.CustomizationCaption);
            Size = new Size(180, 240);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.Customization
{
    public class CustomizationForm : Base.Customization.CustomCustomizationForm
    {
        readonly GridView view;
        readonly ListBox list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, BorderStyle = BorderStyle.None, FormattingEnabled = true };

        public CustomizationForm(GridView view)
        {
            this.view = view;
            Controls.Add(list);
            list.Format += (s, e) => e.Value = ((GridColumn)e.ListItem).CustomizationText;
            list.DoubleClick += (s, e) =>
            {
                if (list.SelectedItem is GridColumn column) column.Visible = true;
            };
            UpdateList();
        }

        /// <summary>Lists the hidden columns the user may show.</summary>
        internal void UpdateList()
        {
            list.BeginUpdate();
            list.Items.Clear();
            foreach (var column in view.Columns.Where(c => !c.Visible && c.OptionsColumn.ShowInCustomizationForm && c.OptionsColumn.AllowShowHide).OrderBy(c => c.CustomizationText))
                list.Items.Add(column);
            list.EndUpdate();
        }
    }
}
