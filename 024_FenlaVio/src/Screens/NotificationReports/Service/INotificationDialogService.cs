using BranoMex.Entities.NotificationReportSettings.Webhooks;
using FenlaVio.Context;
using FenlaVio.Screens.NotificationReports.ViewModel;

namespace FenlaVio.Screens.NotificationReports.Service
{
    /// <summary>
    /// The dialogs the notification views open: a new webhook, and the test of a webhook.
    /// </summary>
    public interface INotificationDialogService : IWindowDialogService
    {
        Webhook GetWebhook(NewNotificationViewModel newNotificationViewModel);
        void TestConnection(Webhook webhook);
    }
}
