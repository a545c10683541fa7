/*
 * Holds the labels and tooltips of the firewall options view as LocalString fields sectioned under
 * this class name. Most port entries come in pairs: a checkbox caption and a tooltip whose
 * placeholders must be filled when the text is formatted.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    /// <summary>
    /// UI for firewall options.
    /// </summary>
    public static class FirewallExceptionsControl
    {
        public static readonly LocalString Header = new LocalString() { Key = "Header", DefaultValue = "Firewall settings", Section = typeof(FirewallExceptionsControl).Name };
        public static readonly LocalString PortHeader = new LocalString() { Key = "PortHeader", DefaultValue = "Port number:", Section = typeof(FirewallExceptionsControl).Name };
        public static readonly LocalString ManagementPort = new LocalString() { Key = "ManagementPort", 
            DefaultValue = "Add firewall exception to management port", Section = typeof(FirewallExceptionsControl).Name };
        /// <summary>
        /// {0} sits before "Server", so one argument naming the product is expected.
        /// StreamingPortTooltip uses the same pattern.
        /// </summary>
        public static readonly LocalString ManagementPortTooltip = new LocalString() { Key = "ManagementPortTooltip", DefaultValue = "Allows connections to {0} Server for management.", Section = typeof(FirewallExceptionsControl).Name };
        public static readonly LocalString StreamingPort = new LocalString() { Key = "StreamingPort",
            DefaultValue = "Add firewall exception to streaming port", Section = typeof(FirewallExceptionsControl).Name };
        public static readonly LocalString StreamingPortTooltip = new LocalString() { Key = "StreamingPortTooltip",
            DefaultValue = "Allows connections to {0} Server for package streaming.", Section = typeof(FirewallExceptionsControl).Name };

        public static readonly LocalString CommandPort = new LocalString() { Key = "CommandPort",
            DefaultValue = "Add firewall exception to command port", Section = typeof(FirewallExceptionsControl).Name };
        /// <summary>
        /// This tooltip is the only one here with two format items, {0} and {1}, so callers must
        /// pass two arguments in that order.
        /// </summary>
        public static readonly LocalString CommandPortTooltip = new LocalString() {
            Key = "CommandPortTooltip", DefaultValue = "Allows {0} connections to {1} Server.", Section = typeof(FirewallExceptionsControl).Name };

        public static readonly LocalString ProxyPort = new LocalString() { Key = "ProxyPort",
            DefaultValue = "Add firewall exception to proxy port", Section = typeof(FirewallExceptionsControl).Name };
        /// <summary>
        /// This tooltip has one format item, {0}, placed before "updates".
        /// </summary>
        public static readonly LocalString ProxyPortTooltip = new LocalString() {
            Key = "ProxyPortTooltip", DefaultValue = "Allows Update Proxy to cache {0} updates to reduce download traffic in multi-client environments.",
            Section = typeof(FirewallExceptionsControl).Name };

        public static readonly LocalString EnableFileSharing = new LocalString() { Key = "EnableFileSharing", 
            DefaultValue = "Enable Windows File and Print Sharing", Section = typeof(FirewallExceptionsControl).Name };
        /// <summary>
        /// Although "Language" is unrelated to firewall ports, it is sectioned under
        /// FirewallExceptionsControl, because Section is taken from this class.
        /// </summary>
        public static readonly LocalString Language = new LocalString() { Key = "Language", 
            DefaultValue = "Language", Section = typeof(FirewallExceptionsControl).Name };
    }
}
