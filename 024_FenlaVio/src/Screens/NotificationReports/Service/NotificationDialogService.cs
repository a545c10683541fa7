using System.Linq;
using System.Windows.Forms;
using BranoMex.Contracts;
using BranoMex.Entities.NotificationReportSettings.Webhooks;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Localization;
using FenlaVio.Screens.NotificationReports.View;
using FenlaVio.Screens.NotificationReports.ViewModel;

namespace FenlaVio.Screens.NotificationReports.Service
{
    /// <summary>
    /// Notification dialog service
    /// </summary>
    public class NotificationDialogService : WindowDialogService, INotificationDialogService
    {
        /// <summary>
        /// Creates a new Service
        /// </summary>
        /// <param name="context">The current <see cref="IGuiContext"/></param>
        /// <param name="serverProxy">The current <see cref="INotificationServerProxy"/></param>
        public NotificationDialogService(IGuiContext context, INotificationServerProxy serverProxy) : base(context)
        {
            _context = context;
            _serverProxy = serverProxy;
        }

        /// <summary>
        /// Shows the <see cref="WebHooksView" /> as a <see cref="ButtonlessDialog" /> to the user 
        /// </summary>
        /// <param name="newNotificationViewModel">the viewModel of the creation view</param>
        /// <returns>the selected <see cref="Webhook" />, if the user has pressed OK</returns>
        public Webhook GetWebhook(NewNotificationViewModel newNotificationViewModel)
        {
            // The result stays null when the dialog is not confirmed with OK or when no item is
            // selected.
            Webhook returnValue = null;
            // The view model gets this service so that its adds, deletes and connection tests run
            // through this service's wait and question dialogs.
            var webhookViewModel = new WebHooksViewModel(_serverProxy, this, newNotificationViewModel);
            using (var dlg = new ButtonlessDialog(context => new WebHooksView(_context, webhookViewModel), _context, FenlaVio.Localization.WebhookScreen.Title))
            {
                // Only OK returns a webhook. Webhooks deleted while the dialog was open are
                // already gone from ViewModels and cannot be returned.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // If several items are selected, the first one in list order wins.
                    var selectedItem = webhookViewModel.ViewModels.FirstOrDefault(entry => entry.IsSelected);
                    if (selectedItem != null)
                    {
                        returnValue = selectedItem.Model;
                    }
                }
            }

            return returnValue;
        }
        
        /// <summary>
        /// Test the connection of the give <see cref="Webhook"/> and logs to the UI
        /// </summary>
        /// <param name="webhook"></param>
        public void TestConnection(Webhook webhook)
        {
            // The check runs inside a wait dialog. The MessageSent info appears only after
            // CheckConnection returns without throwing.
            WaitDialog.Show(FenlaVio.Localization.Common.PleaseWait, (obj) =>
            {
                _context.Proxy.Executor.Execute(a => a.CheckConnection(webhook));
                _context.ShowInfo(FenlaVio.Localization.Common.MessageSent);
            }, _context);
        }
        
        #region privates

        /// <summary>
        /// The globale context
        /// </summary>
        private readonly IGuiContext _context;
        
        /// <summary>
        /// The initialized notification serverproxy
        /// </summary>
        private readonly INotificationServerProxy _serverProxy;

        #endregion
    }
}
