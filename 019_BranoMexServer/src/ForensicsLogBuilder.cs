/*
 * Fills a single ForensicsLog record through chained setters and hands it out from Build. Each
 * setter records one field and sets ShouldBeSaved to true, while the enum check clears that flag
 * before throwing. AddEAMUpdate, AddInfection, AddBlockedHost and AddBehaviorBlocker map a message
 * object onto date, type, component, action and details, and do nothing when given null. Build
 * returns the same instance on every call, so Add calls made afterwards change a record already
 * handed out.
 */
using System;
using BranoMex.Entities.Db.System;
using BranoMex.Interop;
using BranoMex.Log;
using BranoMex.Messages;

namespace BranoMex.Server
{
    internal class ForensicsLogBuilder
    {
        /// <summary>
        /// True once any setter succeeds; false after a failed component or action check, until
        /// another setter succeeds.
        /// </summary>
        public bool ShouldBeSaved { get; private set; }

        public ForensicsLogBuilder AddType(ForensicsLogType forensicsLogType)
        {
            ShouldBeSaved = true;
            forensicsLog.Type = forensicsLogType;
            return this;
        }

        public ForensicsLogBuilder AddDate(DateTime dateAction)
        {
            ShouldBeSaved = true;
            forensicsLog.Date = dateAction;
            return this;
        }

        /// <summary>
        /// Throws ArgumentNullException for a null value and InvalidOperationException for a value
        /// that is not a defined member of type, clearing ShouldBeSaved first. As a result, a
        /// failed AddComponent or AddAction leaves the flag false even if earlier setters had set
        /// it.
        /// </summary>
        private void CheckNullableEnumValue(Type type, int? value, string name)
        {
            if (!value.HasValue)
            {
                ShouldBeSaved = false;
                throw new ArgumentNullException("value", string.Format("Forensics log {0} value can not be null.", name));
            }
            
            if (!Enum.IsDefined(type, value.Value))
            {
                ShouldBeSaved = false;
                throw new InvalidOperationException(string.Format("Forensics log {0} value = {1} is not defined in the enumeration.", name, value.Value));
            }
        }

        public ForensicsLogBuilder AddComponent(int? component)
        {
            CheckNullableEnumValue(typeof(ForensicsComponent), component, "component");
            ShouldBeSaved = true;
            forensicsLog.Component = (ForensicsComponent)component.Value;
            return this;
        }

        public ForensicsLogBuilder AddAction(int? action)
        {
            CheckNullableEnumValue(typeof(ForensicsAction), action, "action");
            ShouldBeSaved = true;
            forensicsLog.Action = (ForensicsAction)action.Value;
            return this;
        }

        public ForensicsLogBuilder AddDetails(string details)
        {
            ShouldBeSaved = true;
            forensicsLog.Details = details;
            return this;
        }

        /// <summary>
        /// Maps LogInfoTypes onto ForensicsLogType: antitheft start and end events count as
        /// Information, and infection, threat detection and backup count as Threat. For example,
        /// LogInfoTypes.BackupPerform gives ForensicsLogType.Threat. Any other value throws
        /// ArgumentOutOfRangeException and leaves the type unset.
        /// </summary>
        public ForensicsLogBuilder AddLogType(int logType)
        {
            var type = logType;

            ForensicsLogType newType;

            switch ((LogInfoTypes)type)
            {
                case LogInfoTypes.Information:
                case LogInfoTypes.AntitheftStartEvent:
                case LogInfoTypes.AntitheftEndEvent:
                    newType = ForensicsLogType.Information;
                    break;
                case LogInfoTypes.Warning:
                    newType = ForensicsLogType.Warning;
                    break;
                case LogInfoTypes.Error:
                    newType = ForensicsLogType.Error;
                    break;
                case LogInfoTypes.Infection:
                case LogInfoTypes.ThreatDetected:
                case LogInfoTypes.BackupPerform:
                    newType = ForensicsLogType.Threat;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
            return AddType(newType);
        }

        public void AddEAMUpdate(EamUpdateInfo eamUpdateInfo)
        {
            if (eamUpdateInfo == null)
            {
                return;
            }

            // The casts to int send these fixed members through the same enum check that
            // caller-supplied values get.
            AddDate(eamUpdateInfo.ActionTimeValue)
                .AddType(ForensicsLogType.Information)
                .AddComponent((int)ForensicsComponent.Update)
                .AddAction((int)ForensicsAction.UpdateEAM)
                .AddDetails(eamUpdateInfo.ToString());
        }

        public void AddInfection(Infection infection)
        {
            if (infection == null)
            {
                return;
            }

            // The order of the checks decides the action: deleted wins over quarantined, so an
            // infection flagged both ways is logged as EminentDeletedThreat. The action is set on
            // the field directly rather than through AddAction, so no enum check runs for it.
            if (infection.IsDeleted)
            {
                forensicsLog.Action = ForensicsAction.EminentDeletedThreat;
            }
            else if(infection.IsQuarantined)
            {
                forensicsLog.Action = ForensicsAction.EminentQuarantinedThreat;
            }
            else
            {
                forensicsLog.Action = ForensicsAction.EminentThreatDetected;
            }

            AddDate(infection.ActionTimeValue)
                .AddType(ForensicsLogType.Threat)
                .AddComponent((int)ForensicsComponent.EminentThreatDetection)
                .AddDetails(infection.ToString());
        }

        public void AddBlockedHost(BlockedHost blockedHost)
        {
            if (blockedHost == null)
            {
                return;
            }

            AddDate(blockedHost.ActionTimeValue)
                .AddType(ForensicsLogType.Threat)
                .AddComponent((int)ForensicsComponent.HostIntrusionPrevention)
                .AddAction((int)ForensicsAction.Blocked)
                .AddDetails(blockedHost.ToString());
        }

        public void AddBehaviorBlocker(BehaviorBlocker behaviorBlocker)
        {
            if (behaviorBlocker == null)
            {
                return;
            }

            AddDate(behaviorBlocker.ActionTimeValue)
                .AddType(ForensicsLogType.Threat)
                .AddComponent((int)ForensicsComponent.BehaviorBlocker)
                .AddAction((int)ForensicsAction.BehaviorBlockerRise)
                .AddDetails(behaviorBlocker.ToString());
        }

        /// <summary>
        /// Returns the builder's own instance rather than a copy.
        /// </summary>
        public ForensicsLog Build()
        {
            return forensicsLog;
        }

        private readonly ForensicsLog forensicsLog = new ForensicsLog();
    }
}
