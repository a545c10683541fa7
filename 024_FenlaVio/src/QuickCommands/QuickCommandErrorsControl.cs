/*
 * Shows a read-only grid of per-computer quick command results, with a close button that shuts the
 * hosting form. The view model is stored at construction, and LoadData binds a list built from it
 * as the grid's data source. LoadLanguage sets the localized button text and column captions. Each
 * row's indicator cell is owner-drawn with an icon picked from that row's result.
 */
using System;
using FenlaVio.Localization;
using QuickCommandService = FenlaVio.Localization.QuickCommandService;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FenlaVio.Context;
using FenlaVio.Screens.Common;

namespace FenlaVio.QuickCommands
{
    public partial class QuickCommandErrorsControl : Screen
    {
        private readonly QuickCommandErrorsViewModel _viewModel;

        public QuickCommandErrorsControl(IGuiContext context, QuickCommandErrorsViewModel viewModel) : base(context)
        {
            InitializeComponent();
            _viewModel = viewModel;
            SetBestSize(850, 600);
        }

        private void Close_Click(object sender, EventArgs e)
        {
            ParentForm?.Close();
        }

        private void GridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Only indicator cells of data rows pass, because the auto-filter row and an invalid
            // handle have no QuickCommandResultItem to cast.
            if ((e.RowHandle != GridControl.AutoFilterRowHandle) && (e.RowHandle != GridControl.InvalidRowHandle) && e.Info.IsRowIndicator)
            {
                // Clearing the image index stops the default indicator glyph from being drawn
                // under the custom icon.
                e.Info.ImageIndex = -1;
                QuickCommandResultItem result = (QuickCommandResultItem)gvForensicsLog.GetRow(e.RowHandle);
                var icon = QuickCommandHelper.GetIcon(result.Result);
                var iconBounds = e.Bounds;
                // The default background and border are painted first, so the icon lands on top;
                // Handled then stops the grid from painting over it.
                e.Painter.DrawObject(e.Info);
                // The icon is centred in the cell: for a 40-pixel-wide cell at X 0 and a 16-pixel
                // icon, X is 0 + (40 - 16) / 2 = 12.
                e.Graphics.DrawImage(icon, iconBounds.X + (iconBounds.Width - icon.Size.Width) / 2, iconBounds.Y + (iconBounds.Height - icon.Size.Height) / 2, icon.Width, icon.Height);
                e.Handled = true;
            }
        }

        protected override void LoadLanguage()
        {
            btnClose.Text = GuiContext.Tools.GetString(Common.Close);

            colComputer.Caption = GuiContext.Tools.GetString(QuickCommandService.Computer);
            colDetails.Caption = GuiContext.Tools.GetString(QuickCommandService.Message);
        }

        protected override void LoadData()
        {
            // Each call asks the view model for a new list, so reloading reflects its current
            // data.
            gcQuickCommandErrors.DataSource = _viewModel.GetQuickCommandErrors();
        }
    }
}
