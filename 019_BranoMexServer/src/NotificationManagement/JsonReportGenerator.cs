using System.Linq;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.JsonReporting;
using BranoMex.Contracts.Server.Reporting;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BranoMex.Server.NotificationManagement
{
    /// <summary>
    /// Builds the JSON body that a webhook notification posts: a finished job with its hosts (and,
    /// for a scan, the detections), or one detection on one computer. Texts are localized through
    /// ReportJsonLocalizer.
    /// </summary>
    public sealed class JsonReportGenerator
    {
        private readonly IReportJsonLocalizer _localizer;

        public JsonReportGenerator(ServerTools tools)
        {
            _localizer = new ReportJsonLocalizer(tools);
        }

        public string GetString(ActionAlertNotification settings, JobReport report)
        {
            // A host job missing from report.Computers gets a null "computer" value instead of an
            // error.
            var payload = new JObject
            {
                ["notification"] = _localizer.GetLocalizedString(GetNotificationJsonType(false, settings.Trigger)),
                ["job"] = report.Job.JobId,
                ["operation"] = report.Operation.OperationName,
                ["state"] = report.Job.State.ToString(),
                ["result"] = report.Job.Result.ToString(),
                ["time"] = report.Job.Time,
                ["computers"] = new JArray(report.HostJobs.Select(hostJob => new JObject
                {
                    ["computer"] = report.Computers.TryGetValue(hostJob, out var computer) ? computer?.ToString() : null,
                    ["state"] = hostJob.State.ToString(),
                    ["result"] = hostJob.Result.ToString(),
                    ["time"] = hostJob.Time
                }))
            };

            if (report is ScanJobReport scanReport)
            {
                // Ordered by kind: all infections, then blocked hosts, then behavior blockers,
                // each flattened across the computers in its map.
                payload["detections"] = new JArray(
                    scanReport.Infections.SelectMany(pair => pair.Value.Select(entity => Describe(entity, pair.Key)))
                              .Concat(scanReport.BlockedHosts.SelectMany(pair => pair.Value.Select(entity => Describe(entity, pair.Key))))
                              .Concat(scanReport.BehaviorBlockers.SelectMany(pair => pair.Value.Select(entity => Describe(entity, pair.Key)))));
            }

            return payload.ToString(Formatting.Indented);
        }

        public string GetString(InfectionAlertNotification settings, InfectionEntity infection, Computer computer)
        {
            var payload = Describe(infection, computer);
            // AddFirst makes "notification" the first key, the same position it has in the job
            // payload.
            payload.AddFirst(new JProperty("notification", _localizer.GetLocalizedString(GetNotificationJsonType(true, settings.Trigger))));
            return payload.ToString(Formatting.Indented);
        }

        private JObject Describe(InfectionEntity entity, Computer computer)
        {
            var description = new JObject
            {
                ["computer"] = computer?.ToString(),
                ["time"] = entity.ActionTime,
                ["user"] = entity.User,
                ["data"] = entity.Data
            };

            // Any other entity kind keeps only the four common fields. Behavior blockers get no
            // name, and only infections carry a risk level.
            switch (entity)
            {
                case Infection infection:
                    description["name"] = infection.Name;
                    description["type"] = _localizer.GetLocalizedInfectionType(infection.Type);
                    description["risk"] = _localizer.GetLocalizedRiskLevel(infection.Risk);
                    // The action text is chosen from the deleted and quarantined flags together.
                    description["action"] = _localizer.GetLocalizedString(infection.IsDeleted, infection.IsQuarantined);
                    break;
                case BlockedHost blockedHost:
                    description["name"] = blockedHost.Name;
                    description["type"] = _localizer.GetLocalizedBlockedHostType(blockedHost.Type);
                    description["action"] = _localizer.GetLocalizedMalwareEvent(blockedHost.Event);
                    break;
                case BehaviorBlocker behaviorBlocker:
                    description["type"] = _localizer.GetLocalizedBehaviorBlockerType(behaviorBlocker.Type);
                    description["action"] = _localizer.GetLocalizedMalwareEvent(behaviorBlocker.Event);
                    break;
            }

            return description;
        }

        private static NotificationJsonType GetNotificationJsonType(bool infection, NotificationAlertTrigger trigger)
        {
            switch (trigger)
            {
                case NotificationAlertTrigger.Dayly:
                    return infection ? NotificationJsonType.InfectionDaily : NotificationJsonType.ActionDaily;
                case NotificationAlertTrigger.Weekly:
                    return infection ? NotificationJsonType.InfectionWeekly : NotificationJsonType.ActionWeekly;
                // Every trigger other than daily or weekly maps to the Immediately type, including
                // values this switch does not name.
                default:
                    return infection ? NotificationJsonType.InfectionImmediately : NotificationJsonType.ActionImmediately;
            }
        }
    }
}
