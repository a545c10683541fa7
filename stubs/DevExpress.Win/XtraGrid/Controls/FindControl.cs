// Stand-in for DevExpress.XtraGrid.Controls.FindControl (DevExpress is served by no registry): the find
// panel shown above a view. Its layout control holds a close button, the search box and the Find and
// Clear buttons as layout items (protected, so a derived panel can hide them); what is typed filters the
// view's rows to those whose shown cells contain the text.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraGrid.Controls
{
    public class FindControl : XtraUserControl
    {
        protected LayoutControl layoutControl1;
        protected LayoutControlGroup lcGroupMain;
        protected LayoutControlItem lciCloseButton;
        protected LayoutControlItem lciFind;
        protected LayoutControlItem lciFindButton;
        protected LayoutControlItem lciClearButton;

        readonly ColumnView view;
        readonly TextEdit findEdit;
        /// <summary>
        /// The wait after typing is fixed at 300 ms here, unlike DevExpress, which takes it from
        /// the view's FindDelay option.
        /// </summary>
        readonly Timer delay = new Timer { Interval = 300 };

        /// <summary>
        /// findPanelProperties is ignored here, unlike DevExpress, whose panel reads its settings
        /// from it.
        /// </summary>
        public FindControl(ColumnView view, object findPanelProperties)
        {
            this.view = view;
            Height = 32;
            layoutControl1 = new LayoutControl { Dock = DockStyle.Fill, Name = "layoutControl1" };
            lcGroupMain = layoutControl1.Root;
            lcGroupMain.Name = "lcGroupMain";
            lcGroupMain.GroupBordersVisible = false;
            lcGroupMain.Padding = new XtraLayout.Utils.Padding(2);
            lcGroupMain.Size = new Size(604, 32);

            var closeButton = new SimpleButton { Text = "×", Name = "btClose" };
            closeButton.Click += (s, e) => view?.HideFindPanel();
            findEdit = new TextEdit { Name = "teFind" };
            findEdit.Properties.NullValuePrompt = GridLocalizer.Active.GetLocalizedString(GridStringId.FindNullPrompt);
            findEdit.EditValueChanged += (s, e) => { delay.Stop(); delay.Start(); };
            findEdit.KeyDown += OnFindKeyDown;
            var findButton = new SimpleButton { Text = GridLocalizer.Active.GetLocalizedString(GridStringId.FindControlFindButton), Name = "btFind" };
            findButton.Click += (s, e) => ApplyFilter();
            var clearButton = new SimpleButton { Text = GridLocalizer.Active.GetLocalizedString(GridStringId.FindControlClearButton), Name = "btClear" };
            clearButton.Click += (s, e) => { findEdit.EditValue = null; ApplyFilter(); };
            delay.Tick += (s, e) => ApplyFilter();

            lciCloseButton = new LayoutControlItem { Name = "lciCloseButton", Control = closeButton, TextVisible = false, Location = new Point(0, 0), Size = new Size(30, 28) };
            lciFind = new LayoutControlItem { Name = "lciFind", Control = findEdit, TextVisible = false, Location = new Point(30, 0), Size = new Size(410, 28) };
            lciFindButton = new LayoutControlItem { Name = "lciFindButton", Control = findButton, TextVisible = false, Location = new Point(440, 0), Size = new Size(80, 28) };
            lciClearButton = new LayoutControlItem { Name = "lciClearButton", Control = clearButton, TextVisible = false, Location = new Point(520, 0), Size = new Size(80, 28) };
            lcGroupMain.Items.AddRange(new BaseLayoutItem[] { lciCloseButton, lciFind, lciFindButton, lciClearButton });
            Controls.Add(layoutControl1);
        }

        void ApplyFilter()
        {
            delay.Stop();
            if (view != null) view.FindFilterText = findEdit.EditValue as string ?? findEdit.Text;
        }

        void OnFindKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { ApplyFilter(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape)
            {
                if (string.IsNullOrEmpty(findEdit.Text)) view?.HideFindPanel();
                else { findEdit.EditValue = null; ApplyFilter(); }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down) { view?.Focus(); e.Handled = true; }
        }

        internal void FocusFindEdit() => findEdit.Focus();

        protected override void Dispose(bool disposing)
        {
            if (disposing) delay.Dispose();
            base.Dispose(disposing);
        }
    }
}
