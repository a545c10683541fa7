/*
 * Create, read, update and delete for notifications and webhooks; only adding a webhook returns an
 * object, the Webhook that AddWebhook returns.
 */
using System.Collections.Generic;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings.Webhooks;

namespace FenlaVio.Context
{
    public interface INotificationServerProxy
    {
        List<Notification> GetNotifications();
        void AddNotification(Notification notification);
        void UpdateNotification(Notification notification);
        void DeleteNotification(Notification notification);
        List<Webhook> GetWebhooks();
        Webhook AddWebhook(Webhook newWebhook);
        void UpdateWebhook(Webhook webhook);
        void DeleteWebhook(Webhook webhook);
    }
}
