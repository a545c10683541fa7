using System;
using System.Collections.Generic;
using NetFwTypeLib;

namespace BranoMex.Firewall
{
    /// <summary>
    /// Stands in for the missing BranoMex.Firewall library with the members the server calls: the
    /// Windows Firewall through its COM policy object NetFwPolicy2 (NetFwTypeLib; here the stand-in
    /// stubs/WindowsFirewall). Where that object cannot be made every call throws, and the callers
    /// turn that into a fault.
    /// </summary>
    public sealed class FirewallManager
    {
        private const int TcpProtocol = 6;

        private readonly object _syncRoot = new object();
        private readonly List<FirewallRuleGroup> _pendingRules = new List<FirewallRuleGroup>();

        /// <summary>
        /// The Windows predefined rule group with the given resource id (for example -28502, File
        /// and Printer Sharing), or null if the firewall has no rule of that group.
        /// </summary>
        public FirewallRuleGroup GetPredefinedRule(int ruleId)
        {
            var grouping = $"@FirewallAPI.dll,{ruleId}";
            foreach (INetFwRule rule in GetPolicy().Rules)
            {
                if (string.Equals(rule.Grouping, grouping, StringComparison.OrdinalIgnoreCase))
                {
                    return new FirewallRuleGroup(grouping);
                }
            }

            return null;
        }

        /// <summary>
        /// Queues the rule group to be enabled by the next UpdateImmediately.
        /// </summary>
        public void AddRule(FirewallRuleGroup rule)
        {
            lock (_syncRoot)
            {
                _pendingRules.Add(rule);
            }
        }

        /// <summary>
        /// Enables the queued rule groups for the current firewall profiles.
        /// </summary>
        public void UpdateImmediately()
        {
            lock (_syncRoot)
            {
                var policy = GetPolicy();
                var profiles = policy.CurrentProfileTypes;
                foreach (var rule in _pendingRules)
                {
                    policy.EnableRuleGroup(profiles, rule.Grouping, true);
                }

                _pendingRules.Clear();
            }
        }

        /// <summary>
        /// Adds an inbound rule that allows TCP connections to the entry's port for its program
        /// and service.
        /// </summary>
        public void AddPortException(FirewallPortExceptionEntry entry)
        {
            INetFwRule rule = new NetFwRule();
            rule.Name = entry.Name;
            rule.Description = entry.Description;
            rule.ApplicationName = entry.ApplicationPath;
            rule.serviceName = entry.ServiceName;
            rule.Protocol = TcpProtocol;
            rule.LocalPorts = entry.Port.ToString();
            rule.Direction = NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN;
            rule.Action = NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
            rule.Enabled = true;

            GetPolicy().Rules.Add(rule);
        }

        private static INetFwPolicy2 GetPolicy()
        {
            return new NetFwPolicy2();
        }
    }

    /// <summary>
    /// A predefined Windows Firewall rule group, named by its resource string.
    /// </summary>
    public sealed class FirewallRuleGroup
    {
        public string Grouping { get; }

        public FirewallRuleGroup(string grouping)
        {
            Grouping = grouping;
        }
    }
}
