/*
 * Turns one detection record into immediate alerts. Execute classifies the record by its runtime
 * type (infection, blocked host or behavior blocker event) and collects the alert categories it
 * belongs to. It takes the record's action time when one is set and otherwise uses the current
 * local time. It then picks the stored infection-alert subscriptions that have an immediate
 * trigger and whose categories overlap that list. Each subscription that is still recent enough
 * gets either a JSON webhook payload through the post service or a mail through ReportSender. Only
 * a successful send records the notification as sent, stamped with the current UTC time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.JsonReporting;
using BranoMex.Contracts.Server.Mails.Builders;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings;
using BranoMex.Entities.NotificationReportSettings.Webhooks;
using BranoMex.Interop;
using Computer = BranoMex.Entities.Db.System.Computer;

namespace BranoMex.Server.NotificationManagement
{
    public class InfectionImmediateNotificationCommand : IImmediateNotificationCommand
    {
        private readonly Computer _computer;

        private readonly InfectionEntity _infectionObj;

        private readonly ServerTools _tools;

        private readonly IPostService _postService;

        private readonly INotifications _notifications;

        /// <summary>
        /// Keeps the given services and record as they are; only the server tools are looked up
        /// through ServiceDispatcher, so the server environment has to be registered before a
        /// command is built.
        /// </summary>
        public InfectionImmediateNotificationCommand( INotifications notifications, IPostService postService, InfectionEntity infectionObj, Computer computer )
        {
            _infectionObj = infectionObj;
            _computer = computer;
            _postService = postService;
            _tools = ServiceDispatcher.GetService<IServerEnvironment>()
                                      .Tools;
            _notifications = notifications;
        }

        public void Execute()
        {
            // Categories this record falls under; subscriptions are matched against this list by
            // overlap.
            var infectionFilter = new List<NotificationInfectionAlertType>();

            // Reference time for the age check further down; it stays the current local time when
            // the record has no action time or is none of the three handled types.
            var currentTime = DateTime.Now;
            // A null here sends control on to the blocked host and behavior blocker checks.
            var infection = _infectionObj as Infection;

            if (infection != null)
            {
                // Infections flagged as behavior blocker ones end the command with no alert sent.
                if (infection.IsBehaviorBlockerInfection())
                {
                    return;
                }

                if (infection.ActionTime != null)
                {
                    currentTime = infection.ActionTime.Value;
                }

                infectionFilter.Add(NotificationInfectionAlertType.All);
                infectionFilter.Add(NotificationInfectionAlertType.All);
                // Any other infection type adds no category. Only subscriptions to all alert
                // types match such an object.
                switch (infection.Type)
                {
                    case (int)InfectionType7.InfectionMalware:
                        {
                            infectionFilter.Add(NotificationInfectionAlertType.MalwareDetections);
                            break;
                        }
                    // Privacy risk infections map to the PUP detections category, not to
                    // PrivacyRisks, which is used only for blocked hosts.
                    case (int)InfectionType7.InfectionPrivacyRisk:
                        {
                            infectionFilter.Add(NotificationInfectionAlertType.PupDetections);
                            break;
                        }
                    // Heuristic detections share the malware category with plain malware, so
                    // malware subscribers get both.
                    case (int)InfectionType7.InfectionHeuristic:
                        {
                            infectionFilter.Add(NotificationInfectionAlertType.MalwareDetections);
                            break;
                        }
                }
            }
            else if (_infectionObj is BlockedHost)
            {
                if (((BlockedHost)_infectionObj).ActionTime != null)
                {
                    currentTime = ((BlockedHost)_infectionObj).ActionTime ?? DateTime.Now;
                }

                infectionFilter.Add(NotificationInfectionAlertType.All);
                infectionFilter.Add(NotificationInfectionAlertType.All);
                // Each listed blocked host type maps to its own host category; an unlisted type
                // adds none.
                switch (((BlockedHost)_infectionObj).Type)
                {
                    case (int)BlockedHostType.MalwareHost:
                    {
                        infectionFilter.Add(NotificationInfectionAlertType.MalwareHosts);
                        break;
                    }
                    case (int)BlockedHostType.PhishingHost:
                    {
                        infectionFilter.Add(NotificationInfectionAlertType.PhishingHosts);
                        break;
                    }
                    case (int)BlockedHostType.PupHost:
                    {
                        infectionFilter.Add(NotificationInfectionAlertType.PupHosts);
                        break;
                    }
                    case (int)BlockedHostType.PrivacyRisks:
                    {
                        infectionFilter.Add(NotificationInfectionAlertType.PrivacyRisks);
                        break;
                    }
                    case (int)BlockedHostType.UserOwn:
                    {
                        infectionFilter.Add(NotificationInfectionAlertType.UserOwn);
                        break;
                    }
                }
            }
            else if (_infectionObj is BehaviorBlocker behaviorBlocker)
            {
                // Basic protection activation events end the command without any alert.
                if (behaviorBlocker.Event == (int)BehaviorBlockerEvents.BBBasicProtectionActivation)
                {
                    return;
                }

                if (behaviorBlocker.ActionTime != null)
                {
                    currentTime = behaviorBlocker.ActionTime ?? DateTime.Now;
                }

                infectionFilter.Add(NotificationInfectionAlertType.All);
                // Behavior blocker events go under the single BehaviorBlocker category whatever
                // their type.
                if (behaviorBlocker.Type == (int)BehaviorBlockerType.Exploit)
                {
                    infectionFilter.Add(NotificationInfectionAlertType.BehaviorBlocker);
                }
                else
                {
                    infectionFilter.Add(NotificationInfectionAlertType.BehaviorBlocker);
                }
            }

            // Loads all stored notifications and keeps the infection alerts. Each one is
            // deserialized to read its trigger and categories, and only immediate ones whose
            // category list includes any entry of infectionFilter are kept. Example: a malware
            // infection yields All and MalwareDetections, so a subscription to PupDetections alone
            // is dropped.
            var notifications = _notifications.GetNotifications()
                                              .FindAll(entry => entry.NotificationType == Entities.NotificationReportSettings.NotificationType.InfectionAlert)
                                              .Select(notification => new
                                              {
                                                  notification,
                                                  deserializedNotification =
                                                  NotificationSerializer.Deserialize<InfectionAlertNotification>(notification.SerializedNotification,
                                                                                                                 notification.NotificationType)
                                              })
                                              .Where(c => c.deserializedNotification.Trigger == NotificationAlertTrigger.Immediatelly && c.deserializedNotification.InfectionTypes.IncludesAny(infectionFilter.ToArray()))
                                              .Select(c => c.notification)
                                              .ToList();

            // Worked example for the age check: a subscription added at 12:00 has a cut-off of
            // 12:00 the day before. An action at 10:00 on that earlier day falls before the
            // cut-off and is skipped; one at 14:00 is sent.
            notifications.ForEach(
                                  x =>
                                  {
                                      //Don't send alert-notification if Infection happened more than 1 day before the notification was added
                                      if (currentTime < x.AddedTime.AddDays(-1))
                                      {
                                          return;
                                      }

                                      // Deserialized again as the base type to read the delivery
                                      // settings; the webhook branch casts it back and relies on
                                      // the object being an InfectionAlertNotification.
                                      var settings = NotificationSerializer.Deserialize<AbstractNotification>(x.SerializedNotification, x.NotificationType);

                                      if (settings.DeliveryType == NotificationDeliveryType.Webhook)
                                      {
                                          var serializedString = new JsonReportGenerator(_tools)
                                          .GetString((InfectionAlertNotification)settings, _infectionObj, _computer);

                                          // The delivery target names the webhook to look up.
                                          var webhook = _notifications.GetWebhook(settings.DeliveryTarget);

                                          // A false result records nothing, so the notification's
                                          // last-send time stays unchanged.
                                          var isSended = _postService.Send(webhook, serializedString);
                                          if (isSended)
                                          {
                                              _notifications.SaveNotificationAfterSuccessSending(x, DateTime.UtcNow);
                                          }
                                      }
                                      else
                                      {
                                          // Mail path: the builder gets the same record and
                                          // computer, and ReportSender uses the settings to
                                          // deliver it.
                                          var builder = new SingleInfectionMailBuilder(_tools, _infectionObj, _computer);

                                          if (ReportSender.SendReport(settings, builder))
                                          {
                                              _notifications.SaveNotificationAfterSuccessSending(x, DateTime.UtcNow);
                                          }
                                      }

                                  });
        }
    }
}
