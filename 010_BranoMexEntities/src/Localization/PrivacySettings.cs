/*
 * Labels and descriptions for privacy options, each a LocalString whose Key repeats the field name
 * and whose Section is PrivacySettings; every label field is followed by a field of the same name
 * plus Description.
 */
using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
    public static class PrivacySettings
    {
        /// <summary>
        /// ReturnLocalized matches field names ignoring case, so "submitcrashreports" returns this
        /// DefaultValue; renaming the field changes the lookup even if Key stays.
        /// </summary>
        public static readonly LocalString SubmitCrashReports = new LocalString
        {
            Key = "SubmitCrashReports",
            DefaultValue = "Submit crash and usage reports",
            Section = typeof(PrivacySettings).Name
        };

        /// <summary>
        /// Verbatim literal, but it holds no line break or quote, so the value is the text exactly
        /// as written.
        /// </summary>
        public static readonly LocalString SubmitCrashReportsDescription = new LocalString
        {
            Key = "SubmitCrashReportsDescription",
            DefaultValue = @"Send anonymous reports to the developers that help to fix bugs and improve the software.",
            Section = typeof(PrivacySettings).Name
        };

        public static readonly LocalString SubmitDetectedMalware = new LocalString
        {
            Key = "SubmitDetectedMalware",
            DefaultValue = "Submit information about detected Malware",
            Section = typeof(PrivacySettings).Name
        };

        /// <summary>
        /// Section comes from typeof(PrivacySettings).Name, so it is the string PrivacySettings and
        /// follows a rename of the class.
        /// </summary>
        public static readonly LocalString SubmitDetectedMalwareDescription = new LocalString
        {
            Key = "SubmitDetectedMalwareDescription",
            DefaultValue = @"Detection information is used for statistical purposes only. No personal data is sent.",
            Section = typeof(PrivacySettings).Name
        };

        public static readonly LocalString SubmitHostRules = new LocalString
        {
            Key = "SubmitHostRules",
            DefaultValue = "Submit application and host rules",
            Section = typeof(PrivacySettings).Name
        };

        public static readonly LocalString SubmitHostRulesDescription = new LocalString
        {
            Key = "SubmitHostRulesDescription",
            DefaultValue = @"Helps to analyze the reputation of individual programs and online hosts. No personal data is sent.",
            Section = typeof(PrivacySettings).Name
        };

        /// <summary>
        /// Has no placeholders, so formatting it with any even number of arguments returns the same
        /// text.
        /// </summary>
        public static readonly LocalString LookupReputation = new LocalString
        {
            Key = "LookupReputation",
            DefaultValue = "Look up reputation of programs",
            Section = typeof(PrivacySettings).Name
        };

        public static readonly LocalString LookupReputationDescription = new LocalString
        {
            Key = "LookupReputationDescription",
            DefaultValue = @"Provides useful recommendations on the best way to handle alerted programs.",
            Section = typeof(PrivacySettings).Name
        };

        /// <summary>
        /// The three leading spaces are part of DefaultValue and come back unchanged from
        /// ReturnLocalized.
        /// </summary>
        public static readonly LocalString AllowProgramGoodReputation = new LocalString
        {
            Key = "AllowProgramGoodReputation",
            DefaultValue = "   Automatically allow programs with good reputation",
            Section = typeof(PrivacySettings).Name
        };

        public static readonly LocalString AllowProgramGoodReputationDescription = new LocalString
        {
            Key = "AllowProgramGoodReputationDescription",
            DefaultValue = @"Greatly reduces the number of false alerts for program that behave in similar ways to Malware.",
            Section = typeof(PrivacySettings).Name
        };

        /// <summary>
        /// Same three leading spaces as AllowProgramGoodReputation; trimming either one changes the
        /// returned text.
        /// </summary>
        public static readonly LocalString QuarantineProgramBadReputation = new LocalString
        {
            Key = "QuarantineProgramBadReputation",
            DefaultValue = "   Automatically quarantine programs with bad reputation",
            Section = typeof(PrivacySettings).Name
        };

        public static readonly LocalString QuarantineProgramBadReputationDescription = new LocalString
        {
            Key = "QuarantineProgramBadReputationDescription",
            DefaultValue = @"Improves the quality of detections and reduces required user interactions.",
            Section = typeof(PrivacySettings).Name
        };
    }
}
