using System;
using System.Collections.Generic;

namespace BranoMex.Firewall
{
    /// <summary>
    /// Stands in for the missing BranoMex.Firewall library with the members the server calls: the
    /// Windows Firewall through its COM policy object (HNetCfg.FwPolicy2). Where that object does
    /// not exist (not Windows) every call throws, and the callers turn that into a fault.
    /// </summary>
    public sealed class FirewallManager
    {
        private const int TcpProtocol = 6;
        private const int DirectionIn = 1;
        private const int ActionAllow = 1;

        private readonly object _syncRoot = new object();
        private readonly List<FirewallRuleGroup> _pendingRules = new List<FirewallRuleGroup>();

        /// <summary>
        /// The Windows predefined rule group with the given resource id (for example -28502, File
        /// and Printer Sharing), or null if the firewall has no rule of that group.
        /// </summary>
        public FirewallRuleGroup GetPredefinedRule(int ruleId)
        {
            var grouping = $"@FirewallAPI.dll,{ruleId}";
            foreach (var rule in (System.Collections.IEnumerable)Invoke(GetPolicy(), "Rules"))
            {
                if (string.Equals((string)Invoke(rule, "Grouping"), grouping, StringComparison.OrdinalIgnoreCase))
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
                var profiles = Invoke(policy, "CurrentProfileTypes");
                foreach (var rule in _pendingRules)
                {
                    Invoke(policy, "EnableRuleGroup", profiles, rule.Grouping, true);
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
            var rule = Activator.CreateInstance(GetComType("HNetCfg.FWRule"));
            Set(rule, "Name", entry.Name);
            Set(rule, "Description", entry.Description);
            Set(rule, "ApplicationName", entry.ApplicationPath);
            Set(rule, "ServiceName", entry.ServiceName);
            Set(rule, "Protocol", TcpProtocol);
            Set(rule, "LocalPorts", entry.Port.ToString());
            Set(rule, "Direction", DirectionIn);
            Set(rule, "Action", ActionAllow);
            Set(rule, "Enabled", true);

            Invoke(Invoke(GetPolicy(), "Rules"), "Add", rule);
        }

        private static object GetPolicy()
        {
            return Activator.CreateInstance(GetComType("HNetCfg.FwPolicy2"));
        }

        private static Type GetComType(string progId)
        {
            return Type.GetTypeFromProgID(progId) ?? throw new PlatformNotSupportedException($"{progId} is not available: the Windows Firewall is missing.");
        }

        private static object Invoke(object target, string member, params object[] args)
        {
            var flags = args.Length == 0 ? System.Reflection.BindingFlags.GetProperty : System.Reflection.BindingFlags.InvokeMethod;
            return target.GetType().InvokeMember(member, flags, null, target, args);
        }

        private static void Set(object target, string property, object value)
        {
            target.GetType().InvokeMember(property, System.Reflection.BindingFlags.SetProperty, null, target, new[] { value });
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
