/*
 * Sends the immediate action alerts for a finished job. Execute maps the operation id to a scan,
 * deployment or license-change alert type and stops for any other operation. It then selects the
 * stored action-alert subscriptions that have an immediate trigger and whose action type is All or
 * that type. Each one is delivered either to a webhook as a JSON report or by mail through
 * ReportSender. Scans use scan-specific report and mail builder types, while the other two share
 * the generic job report. A successful send stores the current UTC time on the notification.
 */
using System.Linq;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.JsonReporting;
using BranoMex.Contracts.Server.Mails.Builders;
using BranoMex.Contracts.Server.Reporting;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings;
using BranoMex.Entities.NotificationReportSettings.Webhooks;

namespace BranoMex.Server.NotificationManagement
{
    public class JobImmediateNotificationCommand : IImmediateNotificationCommand
    {
        private readonly Job _job;

        private readonly long _operationId;

        private readonly ServerTools _tools;

        private readonly IServerEnvironment _serverEnvironment;

        private readonly INotifications _notifications;

        /// <summary>
        /// Tools are taken from the given environment, which is also passed on to every report
        /// built for the job.
        /// </summary>
        public JobImmediateNotificationCommand( INotifications notifications, IServerEnvironment serverEnvironment, Job job, long operationId )
        {
            _job = job;
            _operationId = operationId;
            _serverEnvironment = serverEnvironment;
            _tools = serverEnvironment.Tools;
            _notifications = notifications;
        }

        public void Execute()
        {
            NotificationActionAlertType currentOperationType;

            _tools.LogDebug($"NotificationProvider->[{_operationId}] Check whether result of job should be be sent");

            // Operation ids are compared against the known operations in turn, and the first match
            // decides the alert type.
            if (_operationId == Operation.Scan.OperationId)
            {
                currentOperationType = NotificationActionAlertType.FinishedScan;
            }
            else if (_operationId == Operation.Deploy.OperationId)
            {
                currentOperationType = NotificationActionAlertType.FinishedDeployment;
            }
            else if (_operationId == Operation.ChangeLicense.OperationId)
            {
                currentOperationType = NotificationActionAlertType.ChangedLicense;
            }
            else
            {
                // Jobs of any other operation send nothing.
                return;
            }

            // ActionTypes is compared with ==, so a subscription matches only when its value
            // equals All or the current type exactly.
            var notifications = _notifications.GetNotifications()
                                              .FindAll(entry => entry.NotificationType == Entities.NotificationReportSettings.NotificationType.ActionAlert)
                                              .Select(notification => new
                                              {
                                                  notification,
                                                  deserializedNotification =
                                                  NotificationSerializer.Deserialize<ActionAlertNotification>(notification.SerializedNotification,
                                                                                                              notification.NotificationType)
                                              })
                                              .Where(c => (c.deserializedNotification.ActionTypes == NotificationActionAlertType.All
                                                           || c.deserializedNotification.ActionTypes == currentOperationType)
                                                          && c.deserializedNotification.Trigger == NotificationAlertTrigger.Immediatelly)
                                              .Select(c => c.notification)
                                              .ToList();

            foreach (var notification in notifications)
            {
                // Each kept entry is deserialized a second time to read its delivery type and
                // target.
                var settings =
                NotificationSerializer.Deserialize<ActionAlertNotification>(notification.SerializedNotification, notification.NotificationType);

                if (settings.DeliveryType == NotificationDeliveryType.Webhook)
                {
                    var generator = new JsonReportGenerator(_tools);
                    // Every reachable alert type sets this in the switch below, because Execute
                    // has already returned for any other operation.
                    string serializedString = null;

                    switch (currentOperationType)
                    {
                        case NotificationActionAlertType.ChangedLicense:
                        {
                            serializedString = generator.GetString(settings, new JobReport(_job, _serverEnvironment));
                            break;
                        }
                        case NotificationActionAlertType.FinishedDeployment:
                        {
                            serializedString = generator.GetString(settings, new JobReport(_job, _serverEnvironment));
                            break;
                        }
                        case NotificationActionAlertType.FinishedScan:
                        {
                            // Scans need ScanJobReport; license changes and deployments share the
                            // plain JobReport.
                            serializedString = generator.GetString(settings, new ScanJobReport(_job, _serverEnvironment));
                            break;
                        }
                    }

                    var webhook = _notifications.GetWebhook(settings.DeliveryTarget);
                    // The post service is resolved from ServiceDispatcher for each send rather
                    // than held by the command.
                    var isSended = ServiceDispatcher.GetService<PostService>().Send(webhook, serializedString);

                    // Only a delivered webhook marks the notification as sent; on failure it stays
                    // unmarked.
                    if (isSended)
                    {
                        _notifications.SaveNotificationAfterSuccessSending(notification, System.DateTime.UtcNow);
                    }
                }
                else
                {
                    // Typed as the base builder so the scan case can hold a ScanReportMailBuilder.
                    JobReportMailBuilder builder = null;
                    // The server configuration provider is passed to every mail builder.
                    var serverConfigProvider = ServiceDispatcher.GetService<IServerConfigurationProvider>();
                    switch (currentOperationType)
                    {
                        case NotificationActionAlertType.ChangedLicense:
                        {
                            builder = new JobReportMailBuilder(_tools, new JobReport(_job, _serverEnvironment), serverConfigProvider);
                            break;
                        }
                        case NotificationActionAlertType.FinishedDeployment:
                        {
                            builder = new JobReportMailBuilder(_tools, new JobReport(_job, _serverEnvironment), serverConfigProvider);
                            break;
                        }
                        case NotificationActionAlertType.FinishedScan:
                        {
                            builder = new ScanReportMailBuilder(_tools, serverConfigProvider, new ScanJobReport(_job, _serverEnvironment));
                            break;
                        }
                    }
                    _tools.LogDebug($"NotificationProvider->[{notification.NotificationId}] Immediate notification will be sent");
                    // ReportSender delivers according to the settings, and only its true result
                    // leads to the sent record.
                    if (ReportSender.SendReport(settings, builder))
                    {
                        _notifications.SaveNotificationAfterSuccessSending(notification, System.DateTime.UtcNow);
                    }
                }
            }
        }
    }
}
