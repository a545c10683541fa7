using System;
using System.Collections.Generic;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings.Webhooks;

namespace BranoMex.Server.NotificationManagement
{
    /// <summary>
    /// Manages notifications and webhooks, and sends immediate notifications for jobs and
    /// infections.
    /// </summary>
    public interface INotifications
    {
        /// <summary>
        /// Records a notification once it has been sent successfully, with the date of sending.
        /// </summary>
        void SaveNotificationAfterSuccessSending(Notification notification, DateTime currentDate);

        /// <summary>
        /// Получить Webhook
        /// </summary>
        /// <param name="webHookName">Наименование вебхука</param>
        /// <returns>Webhook</returns>
        SimpleWebhook GetWebhook(string webHookName);

        /// <summary>
        /// Получить список уведомлений
        /// </summary>
        List<Notification> GetNotifications();

        /// <summary>
        /// Добавить уведомление
        /// </summary>
        void AddNotification(Notification notification);

        /// <summary>
        /// Обновление уведомления
        /// </summary>
        void UpdateNotification(Notification notification);

        /// <summary>
        /// Удаление уведомления
        /// </summary>
        void DeleteNotification(Notification notification);

        /// <summary>
        /// Добавление вебхука
        /// </summary>
        Webhook AddWebhook(Webhook newWebhook);

        /// <summary>
        /// Обновление вебхука
        /// </summary>
        void UpdateWebhook(Webhook webhook);

        /// <summary>
        /// Проверка подключения
        /// </summary>
        bool CheckConnection(Webhook webhook);

        /// <summary>
        /// Удаление вебхука
        /// </summary>
        void DeleteWebhook(Webhook webhook);

        /// <summary>
        /// Отправит уведомления
        /// </summary>
        void SendImmediateJobNotifications(Job job, long operationId);

        /// <summary>
        /// Отправит уведомления
        /// </summary>
        void SendImmediateInfectionNotifications(InfectionEntity infectionObj, Computer computer);

        /// <summary>
        /// Получить все вебхуки
        /// </summary>
        List<Webhook> GetWebhooks();
    }
}
