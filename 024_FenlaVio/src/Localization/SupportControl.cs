using BranoMex.Localization;

namespace FenlaVio.Localization
{
    /// <summary>
    /// Texts of the support page. UnregisteredRtf and UnregisteredEmail are shown when no program
    /// opens the license file or e-mail links.
    /// </summary>
    public static class SupportControl
    {
        /// <summary>
        /// Version and ManagedClients end in a colon because a value is shown after them.
        /// </summary>
        public static readonly LocalString Version = new LocalString { Key = "Version", DefaultValue = "Version:", Section = typeof(SupportControl).Name };
        public static readonly LocalString ManagedClients = new LocalString { Key = "ManagedClients", DefaultValue = "Managed clients:", Section = typeof(SupportControl).Name };
        public static readonly LocalString LicenseHeader = new LocalString { Key = "LicenseHeader", DefaultValue = "License", Section = typeof(SupportControl).Name };
        public static readonly LocalString LicenseAgreement = new LocalString { Key = "LicenseAgreement", DefaultValue = "License agreement", Section = typeof(SupportControl).Name };
        public static readonly LocalString AssistanceHeader = new LocalString { Key = "AssistanceHeader", DefaultValue = "Assistance", Section = typeof(SupportControl).Name };
        public static readonly LocalString SupportForum = new LocalString { Key = "SupportForum", DefaultValue = "Support forum", Section = typeof(SupportControl).Name };
        public static readonly LocalString SendEmail = new LocalString { Key = "SendEmail", DefaultValue = "Send e-mail", Section = typeof(SupportControl).Name };
        /// <summary>
        /// Shown in place of the license file or the e-mail when starting it finds no registered
        /// program. The texts say which kind of program is absent.
        /// </summary>
        public static readonly LocalString UnregisteredRtf = new LocalString { Key = "UnregisteredRtf", DefaultValue = "No program is registered to open RTF files.", Section = typeof(SupportControl).Name };
        public static readonly LocalString UnregisteredEmail = new LocalString { Key = "UnregisteredEmail", DefaultValue = "No e-mail program is registered.", Section = typeof(SupportControl).Name };
    }
}
