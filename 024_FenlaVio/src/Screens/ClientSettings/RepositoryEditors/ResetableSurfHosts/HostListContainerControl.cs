/*
 * Hosts a surf-host list view inside pMain and serves as the popup body for
 * HostListPopupContainerEdit. The list view and this control share one SurfHostsViewModel, so the
 * owning edit reads and writes the hosts through GetHostEntries and SetHostEntries. OK closes the
 * popup with ClosePopup and Cancel closes it with CancelPopup, which lets the edit's CloseUp
 * handler tell the two apart.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using BranoMex.Entities.Communication.ComputerSettings;
using DevExpress.XtraEditors;
using Point = System.Drawing.Point;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableSurfHosts
{
    public partial class HostListContainerControl : PopupContainerControl
    {
        private readonly IGuiContext _context;
        private readonly SurfHostsViewModel _hostsViewModel;

        public HostListContainerControl(IGuiContext context, SurfHostsViewModel hostsViewModel)
        {
            InitializeComponent();
            _hostsViewModel = hostsViewModel;
            _context = context;
            // The view is built on the same view model instance, so edits made in the list show up
            // in GetHostEntries without copying.
            var hostListUserControl = new SurfHostListView(context, hostsViewModel);
            ScreenDispatcher.GetInstance().SetScreen(pMain, () => hostListUserControl, context.FormContext, true);

            LoadLanguage();
        }

        /// <summary>
        /// Sets localized button texts and shifts both buttons up and left. Example: bCancel moves
        /// from (565,26) to (497,6) and bSave from (484,26) to (347,6), so with both 130 wide a 20
        /// pixel gap is left between them.
        /// </summary>
        private void LoadLanguage()
        {
            bCancel.Text = _context.Tools.GetString(FenlaVio.Localization.Common.Cancel);
            bSave.Text = _context.Tools.GetString(FenlaVio.Localization.Common.Ok);
            bCancel.Location = new Point(bCancel.Location.X - 68, bCancel.Location.Y - 20);
            bSave.Location = new Point(bSave.Location.X - 137, bSave.Location.Y - 20);
        }

        public List<SurfHost> GetHostEntries()
        {
            return _hostsViewModel.GetHosts();
        }

        public void SetHostEntries(List<SurfHost> whiteEntries)
        {
            _hostsViewModel.SetHosts(whiteEntries);
        }

        /// <summary>
        /// ClosePopup closes the popup as accepted, so the edit takes the view model's hosts as its
        /// new value.
        /// </summary>
        private void bSave_Click(object sender, System.EventArgs e)
        {
            OwnerEdit.ClosePopup();
        }

        /// <summary>
        /// CancelPopup closes the popup without accepting, so the edit restores the view model to
        /// the unchanged value.
        /// </summary>
        private void bCancel_Click(object sender, System.EventArgs e)
        {
            OwnerEdit.CancelPopup();
        }
    }
}
