using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BranoMex.Common;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Mails.Builders;
using BranoMex.Contracts.Server.Reporting;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings;
using BranoMex.Entities.NotificationReportSettings.Webhooks;
#if REPORTING
using BranoMex.Reporting.Designer;
#endif
using Strings = BranoMex.Server.Localization.NotificationProvider;

namespace BranoMex.Server.NotificationManagement
{
    /// <summary>
    /// Keeps the notification subscriptions and webhooks, sends the immediate alerts for finished
    /// jobs and detections on worker threads, and once a minute sends the daily, weekly, ...
    /// digests and reports that are due. A periodic notification goes out at the hour of day it
    /// was added.
    /// </summary>
    [ServiceId(ServiceId.NotificationProvider)]
    [Dependency(ServiceId.PostService)]
    [Dependency(ServiceId.MailSender)]
    public sealed class NotificationProvider : ServerService, INotifications
    {
        private static readonly TimeSpan CheckPeriod = TimeSpan.FromMinutes(1);

        private readonly ManualResetEvent _stopEvent = new ManualResetEvent(false);
        private readonly ManualResetEvent _stoppedEvent = new ManualResetEvent(true);

        public NotificationProvider(ServerTools tools)
            : base(tools)
        {
        }

        protected override void OnStart()
        {
            base.OnStart();
            _stopEvent.Reset();
            _stoppedEvent.Reset();
            Tools.QueueThread(_ => RunScheduler(), null);
        }

        protected override void OnStop()
        {
            base.OnStop();
            _stopEvent.Set();
            _stoppedEvent.WaitOne(TimeSpan.FromSeconds(10));
        }

        #region Notifications

        public List<Notification> GetNotifications()
        {
            return SystemDb.Execute(db => db.GetItemList<Notification>());
        }

        public void AddNotification(Notification notification)
        {
            var addedTime = DateTime.Now;
            SystemDb.Execute(db => db.AddItem(() => new Notification
            {
                NotificationType = notification.NotificationType,
                SerializedNotification = notification.SerializedNotification,
                LastSendTime = notification.LastSendTime,
                LastSendSuccessTime = notification.LastSendSuccessTime,
                AddedTime = addedTime
            }));
        }

        public void UpdateNotification(Notification notification)
        {
            SystemDb.Execute(db => db.UpdateItem((Notification n) => n.NotificationId == notification.NotificationId, n => new Notification
            {
                NotificationType = notification.NotificationType,
                SerializedNotification = notification.SerializedNotification
            }));
        }

        public void DeleteNotification(Notification notification)
        {
            SystemDb.Execute(db => db.Delete<Notification>(n => n.NotificationId == notification.NotificationId));
        }

        public void SaveNotificationAfterSuccessSending(Notification notification, DateTime currentDate)
        {
            SystemDb.Execute(db => db.UpdateItem((Notification n) => n.NotificationId == notification.NotificationId, n => new Notification
            {
                LastSendTime = currentDate,
                LastSendSuccessTime = currentDate
            }));
        }

        #endregion

        #region Webhooks

        public List<Webhook> GetWebhooks()
        {
            return SystemDb.Execute(db => db.GetItemList<Webhook>());
        }

        public SimpleWebhook GetWebhook(string webHookName)
        {
            return SystemDb.Execute(db => db.FirstOrDefault<Webhook>(w => w.Name == webHookName))?.GetWebHook();
        }

        public Webhook AddWebhook(Webhook newWebhook)
        {
            ValidateWebhook(newWebhook);
            var id = SystemDb.Execute(db => db.AddItemWithIdentity(() => new Webhook
            {
                Name = newWebhook.Name,
                SerializedWebhook = newWebhook.SerializedWebhook
            }));
            return SystemDb.Execute(db => db.FirstOrDefault<Webhook>(w => w.WebhookId == id));
        }

        public void UpdateWebhook(Webhook webhook)
        {
            ValidateWebhook(webhook);
            SystemDb.Execute(db => db.UpdateItem((Webhook w) => w.WebhookId == webhook.WebhookId, w => new Webhook
            {
                Name = webhook.Name,
                SerializedWebhook = webhook.SerializedWebhook
            }));
        }

        public void DeleteWebhook(Webhook webhook)
        {
            SystemDb.Execute(db => db.Delete<Webhook>(w => w.WebhookId == webhook.WebhookId));
        }

        /// <summary>
        /// Posts a small test message to the webhook and tells whether it was accepted.
        /// </summary>
        public bool CheckConnection(Webhook webhook)
        {
            var content = Newtonsoft.Json.JsonConvert.SerializeObject(new { test = true, webhook = webhook.Name, time = DateTime.Now });
            return PostService.Send(webhook.GetWebHook(), content);
        }

        private void ValidateWebhook(Webhook webhook)
        {
            if (SystemDb.Execute(db => db.FirstOrDefault<Webhook>(w => w.Name == webhook.Name && w.WebhookId != webhook.WebhookId)) != null)
                throw Tools.BuildServerError(Strings.WebhookSameNameExist);

            if (!URLValidator.IsValid(webhook.GetWebHook()?.Url))
                throw Tools.BuildServerError(Strings.WebhookInvalidUrl);
        }

        #endregion

        #region Immediate notifications

        public void SendImmediateJobNotifications(Job job, long operationId)
        {
            Execute(new JobImmediateNotificationCommand(this, Environment, job, operationId));
        }

        public void SendImmediateInfectionNotifications(InfectionEntity infectionObj, Computer computer)
        {
            Execute(new InfectionImmediateNotificationCommand(this, PostService, infectionObj, computer));
        }

        private void Execute(IImmediateNotificationCommand command)
        {
            Tools.QueueThread(_ =>
            {
                try
                {
                    command.Execute();
                }
                catch (Exception e)
                {
                    Tools.LogException(e);
                }
            });
        }

        #endregion

        #region Scheduled notifications

        private void RunScheduler()
        {
            try
            {
                while (!_stopEvent.WaitOne(CheckPeriod))
                {
                    foreach (var notification in GetNotifications())
                    {
                        if (_stopEvent.WaitOne(0))
                            break;

                        try
                        {
                            SendIfDue(notification);
                        }
                        catch (Exception e)
                        {
                            Tools.LogException(e);
                        }
                    }
                }
            }
            finally
            {
                _stoppedEvent.Set();
            }
        }

        private void SendIfDue(Notification notification)
        {
            var settings = NotificationSerializer.Deserialize<AbstractNotification>(notification.SerializedNotification, notification.NotificationType);
            var trigger = settings.GetTrigger();
            if (trigger is NotificationAlertTrigger alertTrigger && alertTrigger == NotificationAlertTrigger.Immediatelly)
                return;

            if (!trigger.CheckReportTriggerDates(notification.AddedTime.Hour, notification.LastSendSuccessTime, out var startTime, out var endTime))
                return;

            var now = DateTime.Now;
            SystemDb.Execute(db => db.UpdateItem((Notification n) => n.NotificationId == notification.NotificationId, n => new Notification { LastSendTime = now }));

            bool sent;
            switch (settings)
            {
                case InfectionAlertNotification infectionAlert:
                    sent = SendInfectionDigest(infectionAlert, startTime, endTime);
                    break;
                case ActionAlertNotification actionAlert:
                    sent = SendJobDigest(actionAlert, startTime, endTime);
                    break;
                case AbstractReportNotification report:
                    sent = SendReport(report, startTime, endTime);
                    break;
                default:
                    sent = false;
                    break;
            }

            if (sent)
                SaveNotificationAfterSuccessSending(notification, now);
        }

        private bool SendInfectionDigest(InfectionAlertNotification settings, DateTime startTime, DateTime endTime)
        {
            var detections = ServerServiceObjectsLoader.GetMalwareInfectionsList(startTime, endTime)(this).Cast<InfectionEntity>()
                                                       .Concat(ServerServiceObjectsLoader.GetBlockedHostsList(startTime, endTime)(this))
                                                       .Concat(ServerServiceObjectsLoader.GetBehaviorBlockersList(startTime, endTime)(this))
                                                       .ToList();

            if (settings.DeliveryType == NotificationDeliveryType.Webhook)
            {
                var webhook = GetWebhook(settings.DeliveryTarget);
                var generator = new JsonReportGenerator(Tools);
                return detections.All(detection => PostService.Send(webhook, generator.GetString(settings, detection, Context.ComputerInfoProviderService.GetComputerById(detection.ComputerId))));
            }

            return ReportSender.SendReport(settings, new MultipleInfectionsMailBuilder(Tools, settings, () => detections, Context.ComputerInfoProviderService.GetReportComputerById, startTime, endTime));
        }

        private bool SendJobDigest(ActionAlertNotification settings, DateTime startTime, DateTime endTime)
        {
            var jobs = ServerServiceObjectsLoader.GetJobsList(startTime, endTime)(this).ToList();

            if (settings.DeliveryType == NotificationDeliveryType.Webhook)
            {
                var webhook = GetWebhook(settings.DeliveryTarget);
                var generator = new JsonReportGenerator(Tools);
                return jobs.All(job => PostService.Send(webhook, generator.GetString(settings, new JobReport(job, Environment))));
            }

            return ReportSender.SendReport(settings, new MultipleJobsMailBuilder(settings, () => jobs, startTime, endTime, Environment));
        }

        /// <summary>
        /// The PDF threat report needs the reporting libraries (018/026); without them no report
        /// is sent.
        /// </summary>
        private bool SendReport(AbstractReportNotification settings, DateTime startTime, DateTime endTime)
        {
#if REPORTING
            var reportDesigner = XtraReportFactory.CreateReportDesigner(settings);
            return ReportSender.SendReport(settings, new ReportMailBuilder(settings, () => reportDesigner.GetXtraReportPdfStream(new Context(Tools), settings.GetCaption(), startTime, endTime), Environment));
#else
            return false;
#endif
        }

        #endregion

        private static IServerEnvironment Environment => ServiceDispatcher.GetService<IServerEnvironment>();

        private static BranoMex.Contracts.Dal.IDbManagerExecutor SystemDb => Environment.DalService.SystemDbExecutor;

        private static IPostService PostService => ServiceDispatcher.GetService<IPostService>();
    }
}
