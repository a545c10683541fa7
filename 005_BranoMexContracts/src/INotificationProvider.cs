/*
 * WCF contract, inherited by IEnterpriseService, for managing notifications and webhooks, testing
 * a webhook connection and sending notifications about a job or an infection right away.
 */
using System.Collections.Generic;
using System.ServiceModel;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings.Webhooks;

namespace BranoMex.Contracts
{
    [ServiceContract]
    public interface INotificationProvider
    {
        [OperationContract]
        List<Notification> GetNotifications();

        [OperationContract]
        void AddNotification(Notification notification);

        [OperationContract]
        void UpdateNotification(Notification notification);

        [OperationContract]
        void DeleteNotification(Notification notification);

        [OperationContract]
        void SendImmediateJobNotifications(Job job, long operationId);

        [OperationContract]
        void SendImmediateInfectionNotifications(InfectionEntity infectionObj, Computer computer);

        [OperationContract]
        List<Webhook> GetWebhooks();

        [OperationContract]
        void DeleteWebhook(Webhook webhook);

        /// <summary>
        /// Returns a Webhook; the argument is a serialized copy, so anything the server sets on the
        /// added webhook reaches the caller only through the returned object.
        /// </summary>
        [OperationContract]
        Webhook AddWebhook(Webhook newWebhook);

        [OperationContract]
        void UpdateWebhook(Webhook webhook);

        [OperationContract]
        bool CheckConnection(Webhook webhook);

    }
}
