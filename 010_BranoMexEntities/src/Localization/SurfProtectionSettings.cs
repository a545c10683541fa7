/*
 * Declares the Surf Protection settings texts as read-only static LocalString fields in the
 * section "SurfProtectionSettings". ActivateSurfProtection is the unindented head of the group.
 * The four host categories follow it: custom rules, malicious, phishing and unwanted hosts. A
 * privacy risks entry comes after them. Each category label has three leading spaces and is
 * followed by its description.
 */
using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
    /// <summary>
    /// typeof(SurfProtectionSettings).Name supplies "SurfProtectionSettings" to every Section
    /// below.
    /// </summary>
    public static class SurfProtectionSettings
    {
        /// <summary>
        /// The empty parentheses before the initializer make no difference in C#; later fields here
        /// leave them out and build the same kind of object.
        /// </summary>
        public static readonly LocalString ActivateSurfProtection = new LocalString()
        {
            Key = "ActivateSurfProtection",
            DefaultValue = "Surf Protection",
            Section = typeof(SurfProtectionSettings).Name,
        };

        public static readonly LocalString ActivateSurfProtectionDescription = new LocalString()
        {
            Key = "ActivateSurfProtectionDescription",
            DefaultValue = "Enables Surf Protection.",
            Section = typeof(SurfProtectionSettings).Name,
        };

        /// <summary>
        /// First indented entry under Surf Protection; the leading three spaces are part of the
        /// default text.
        /// </summary>
        public static readonly LocalString HostEntries = new LocalString()
        {
            Key = "HostEntries",
            DefaultValue = "   Custom host rules",
            Section = typeof(SurfProtectionSettings).Name,
        };

        public static readonly LocalString HostEntriesDescription = new LocalString()
        {
            Key = "HostEntriesDescription",
            DefaultValue = "Hosts engaged in malware distribution (e.g. adware, spyware, trojans and viruses, etc).",
            Section = typeof(SurfProtectionSettings).Name,
        };

        /// <summary>
        /// Each host category follows the same layout: an indented label, then its description.
        /// </summary>
        public static readonly LocalString MalwareHosts = new LocalString
        {
            Key = "MalwareHosts",
            DefaultValue = "   Malicious hosts",
            Section = typeof(SurfProtectionSettings).Name,
        };

        public static readonly LocalString MalwareHostsDescription = new LocalString
        {
            Key = "MalwareHostsDescription",
            DefaultValue = "Hosts engaged in malware distribution and phishing.",
            Section = typeof(SurfProtectionSettings).Name,
        };

        public static readonly LocalString PhishingHosts = new LocalString
        {
            Key = "PhishingHosts",
            DefaultValue = "   Phishing hosts",
            Section = typeof(SurfProtectionSettings).Name,
        };

        public static readonly LocalString PhishingHostsDescription = new LocalString
        {
            Key = "PhishingHostsDescription",
            DefaultValue = "Hosts that are involved in Phishing. Phishing is a method that uses fake websites to capture passwords and other private data.",
            Section = typeof(SurfProtectionSettings).Name,
        };

        public static readonly LocalString PupHosts = new LocalString
        {
            Key = "PupHosts",
            DefaultValue = "   Unwanted hosts",
            Section = typeof(SurfProtectionSettings).Name,
        };

        public static readonly LocalString PupHostsDescription = new LocalString
        {
            Key = "PupHostsDescription",
            DefaultValue = "Hosts engaged in distribution of potentially unwanted programs.",
            Section = typeof(SurfProtectionSettings).Name,
        };

        /// <summary>
        /// Last indented category in the group, also keyed by its field name.
        /// </summary>
        public static readonly LocalString PrivacyRisks = new LocalString
        {
            Key = "PrivacyRisks",
            DefaultValue = "   Privacy risks",
            Section = typeof(SurfProtectionSettings).Name,
        };

        public static readonly LocalString PrivacyRisksDescription = new LocalString
        {
            Key = "PrivacyRisksDescription",
            DefaultValue = "Hosts that are used for advertising or tracking purposes.",
            Section = typeof(SurfProtectionSettings).Name,
        };
    }
}
