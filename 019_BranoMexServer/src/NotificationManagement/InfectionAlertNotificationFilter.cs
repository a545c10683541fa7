/*
 * Turns a NotificationInfectionAlertType flag set into lists of integer category codes, one list
 * each for blocked hosts, infections and behavior blocker events. The flag set is fixed at
 * construction, and each getter reads it on its own and builds a fresh list per call, so the
 * getters can be called in any order and any number of times. A flag that is not set adds nothing,
 * so a value with none of the checked flags gives three empty lists.
 */
using System;
using System.Collections.Generic;
using BranoMex.Entities.NotificationReportSettings;
using BranoMex.Interop;

namespace BranoMex.Server.NotificationManagement
{
    public class InfectionAlertNotificationFilter
    {
        private readonly NotificationInfectionAlertType _notificationInfectionAlertType;

        public InfectionAlertNotificationFilter(
            NotificationInfectionAlertType notificationInfectionAlertType)
        {
            _notificationInfectionAlertType = notificationInfectionAlertType;
        }

        /// <summary>
        /// Each set warning flag adds one BlockedHostType code, in the order of the checks below;
        /// for example WarningIPRanges plus WarningMaliciousURL gives [IP4, MaliciousUrl] as ints,
        /// and WarningPhishingAndScam contributes the Hsts code.
        /// </summary>
        public List<int> GetBlockedHostsFilter()
        {
            var result = new List<int>();

            if (_notificationInfectionAlertType.HasFlag(NotificationInfectionAlertType.WarningIPRanges))
            {
                result.Add((int) BlockedHostType.IP4);
            }
            if (_notificationInfectionAlertType.HasFlag(NotificationInfectionAlertType.WarningDNSName))
            {
                result.Add((int) BlockedHostType.DnsName);
            }
            if (_notificationInfectionAlertType.HasFlag(NotificationInfectionAlertType.WarningPhishingAndScam))
            {
                result.Add((int) BlockedHostType.Hsts);
            }
            if (_notificationInfectionAlertType.HasFlag(NotificationInfectionAlertType.WarningMaliciousURL))
            {
                result.Add((int) BlockedHostType.MaliciousUrl);
            }
            if (_notificationInfectionAlertType.HasFlag(NotificationInfectionAlertType.WarningNeverVisitThisSites))
            {
                result.Add((int) BlockedHostType.Audit);
            }
            return result;
        }

        /// <summary>
        /// InfectionsAll contributes the File code and InfectionsReal the Cookie code, so both
        /// flags together give two entries in that order.
        /// </summary>
        public List<int> GetInfectionsFilter()
        {
            var result = new List<int>();
            if (_notificationInfectionAlertType.HasFlag(NotificationInfectionAlertType.InfectionsAll))
            {
                result.Add((int) InfectionType.File);
            }
            if (_notificationInfectionAlertType.HasFlag(NotificationInfectionAlertType.InfectionsReal))
            {
                result.Add((int) InfectionType.Cookie);
            }
            return result;
        }

        public List<int> GetBehaviorBlockersFilter()
        {
            var result = new List<int>();
            if (_notificationInfectionAlertType.HasFlag(NotificationInfectionAlertType.WarningImproveSecurityInfo))
            {
                result.Add((int) BehaviorBlockerType.ExploitProtection);
            }
            // When both flags are set, ExploitProtection comes from the check above and is skipped
            // here, so it appears once, followed by every other BehaviorBlockerType value in
            // Enum.GetValues order.
            if (_notificationInfectionAlertType.HasFlag(NotificationInfectionAlertType.OtherBehaviorBlockerEvents))
            {
                foreach (var entry in Enum.GetValues(typeof(BehaviorBlockerType)))
                {
                    if ((int) entry != (int) BehaviorBlockerType.ExploitProtection)
                        result.Add((int) entry);
                }
            }
            return result;
        }
    }
}
