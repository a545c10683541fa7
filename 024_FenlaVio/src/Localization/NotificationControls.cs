/*
 * Declares the localizable labels for the notification forms as static readonly LocalString
 * instances, each with a Key, an English DefaultValue and a Section of "NotificationControls" from
 * typeof(NotificationControls).Name. The groups are notification types, timing choices for alerts
 * and reports, delivery methods, event categories, form field captions, validation messages,
 * dialog titles, and time units with next-report countdown templates. Several entries hold
 * composite-format placeholders that callers fill in. Some share a default text but use distinct
 * keys, which lets translations differ. Nothing here changes after static initialization.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    /// <summary> This class contain labels used for localization of the NotificationControls forms </summary>
    /// <remarks> Changing labels here - new labels will be extracted during "Export to file" </remarks>
    public static class NotificationControls
    {
        /// <summary>
        /// The field and Key read NewNotifications, while the default text is "Add notification".
        /// The visible wording is independent of the identifier.
        /// </summary>
        public static readonly LocalString NewNotifications             = new LocalString { Key = "NewNotifications",           DefaultValue = "Add notification",  Section = typeof(NotificationControls).Name };
        /// <summary>
        /// Four notification kinds: two alert captions and two report captions.
        /// </summary>
        public static readonly LocalString InfectionAlertCaption        = new LocalString { Key = "InfectionAlertCaption",      DefaultValue = "Infection Alert",   Section = typeof(NotificationControls).Name };
        public static readonly LocalString ActionAlertCaption           = new LocalString { Key = "ActionAlertCaption",         DefaultValue = "Action Alert",      Section = typeof(NotificationControls).Name };
        public static readonly LocalString AdminReportCaption           = new LocalString { Key = "AdminReportCaption",         DefaultValue = "Admin Report",      Section = typeof(NotificationControls).Name };
        public static readonly LocalString ManagementReportCaption      = new LocalString { Key = "ManagementReportCaption",    DefaultValue = "Management Report", Section = typeof(NotificationControls).Name };

        /// <summary>
        /// The Key "AlertImmediatelly" is kept exactly as written. Correcting its spelling would
        /// create a new key and detach existing translations.
        /// </summary>
        public static readonly LocalString AlertImmediatelly            = new LocalString { Key = "AlertImmediatelly",       DefaultValue = "As it happens",     Section = typeof(NotificationControls).Name };
        /// <summary>
        /// AlertDaily and ReportDaily both default to "End of day", and AlertWeekly and
        /// ReportWeekly both to "End of week". They are distinct keys, so a language can word the
        /// alert and report timings differently.
        /// </summary>
        public static readonly LocalString AlertDaily                   = new LocalString { Key = "AlertDaily",              DefaultValue = "End of day",        Section = typeof(NotificationControls).Name };
        public static readonly LocalString AlertWeekly                  = new LocalString { Key = "AlertWeekly",             DefaultValue = "End of week",       Section = typeof(NotificationControls).Name };
        /// <summary>
        /// Report timings run through day, week, month, quarter and year. Alerts above stop at
        /// week.
        /// </summary>
        public static readonly LocalString ReportDaily                  = new LocalString { Key = "ReportDaily",             DefaultValue = "End of day",        Section = typeof(NotificationControls).Name };
        public static readonly LocalString ReportWeekly                 = new LocalString { Key = "ReportWeekly",            DefaultValue = "End of week",       Section = typeof(NotificationControls).Name };
        public static readonly LocalString ReportMonthly                = new LocalString { Key = "ReportMonthly",           DefaultValue = "End of month",      Section = typeof(NotificationControls).Name };
        /// <summary>
        /// The Key "ReportQuater" is used as written. Its default text spells "quarter".
        /// </summary>
        public static readonly LocalString ReportQuater                 = new LocalString { Key = "ReportQuater",            DefaultValue = "End of quarter",    Section = typeof(NotificationControls).Name };
        public static readonly LocalString ReportYear                   = new LocalString { Key = "ReportYear",              DefaultValue = "End of year",       Section = typeof(NotificationControls).Name };

        /// <summary>
        /// Delivery methods: plain email, PDF attached via email, and webhook.
        /// </summary>
        public static readonly LocalString DeliveryEmail                = new LocalString { Key = "DeliveryEmail",           DefaultValue = "Email",             Section = typeof(NotificationControls).Name };
        public static readonly LocalString DeliveryEmailPdf             = new LocalString { Key = "DeliveryEmailPdf",        DefaultValue = "PDF via Email",     Section = typeof(NotificationControls).Name };
        public static readonly LocalString DeliveryWebHook              = new LocalString { Key = "DeliveryWebHook",         DefaultValue = "Webhook",           Section = typeof(NotificationControls).Name };

        /// <summary>
        /// "All" is listed with the event categories. The remaining entries name individual event
        /// sources and outcomes.
        /// </summary>
        public static readonly LocalString AllEvents                    = new LocalString { Key = "AllEvents",              DefaultValue = "All",               Section = typeof(NotificationControls).Name };
        public static readonly LocalString SurfProtectionEvent          = new LocalString { Key = "SurfProtectionEvent",    DefaultValue = "Surf Protection",   Section = typeof(NotificationControls).Name };
        public static readonly LocalString MalwareHostsEvent            = new LocalString { Key = "MalwareHostsEvent",      DefaultValue = "Malware hosts",     Section = typeof(NotificationControls).Name };
        public static readonly LocalString PhishingHostsEvent           = new LocalString { Key = "PhishingHostsEvent",     DefaultValue = "Phishing hosts",    Section = typeof(NotificationControls).Name };
        public static readonly LocalString PupHostsEvent                = new LocalString { Key = "PupHostsEvent",          DefaultValue = "PUP hosts",         Section = typeof(NotificationControls).Name };
        public static readonly LocalString PrivacyRisksEvent            = new LocalString { Key = "PrivacyRisksEvent",      DefaultValue = "Privacy risks",     Section = typeof(NotificationControls).Name };
        public static readonly LocalString UserOwnEvent                 = new LocalString { Key = "UserOwnEvent",           DefaultValue = "User defined",      Section = typeof(NotificationControls).Name };
        public static readonly LocalString FileGuardEvent               = new LocalString { Key = "FileGuardEvent",         DefaultValue = "File Guard",        Section = typeof(NotificationControls).Name };
        public static readonly LocalString MalwareDetectionsEvent       = new LocalString { Key = "MalwareDetectionsEvent", DefaultValue = "Malware detections",Section = typeof(NotificationControls).Name };
        public static readonly LocalString PupDetectionsEvent           = new LocalString { Key = "PupDetectionsEvent",     DefaultValue = "PUP detections",   Section = typeof(NotificationControls).Name };
        public static readonly LocalString BehaviorBlockerEvent         = new LocalString { Key = "BehaviorBlockerEvent",   DefaultValue = "Behavior Blocker",  Section = typeof(NotificationControls).Name };
        /// <summary>
        /// This field and Key lack the "Event" suffix the neighbouring entries use. Code that
        /// refers to it must use AntiRansomware as it stands.
        /// </summary>
        public static readonly LocalString AntiRansomware               = new LocalString { Key = "AntiRansomware",         DefaultValue = "Anti-Ransomware",   Section = typeof(NotificationControls).Name };
        public static readonly LocalString FinishedScanEvent            = new LocalString { Key = "FinishedScanEvent",      DefaultValue = "Finished scan",     Section = typeof(NotificationControls).Name };
        public static readonly LocalString FinishedDeploymentEvent      = new LocalString { Key = "FinishedDeploymentEvent",DefaultValue = "Finished deployment",Section = typeof(NotificationControls).Name };
        public static readonly LocalString ChangedLicenseEvent          = new LocalString { Key = "ChangedLicenseEvent",    DefaultValue = "Changed license",   Section = typeof(NotificationControls).Name };

        /// <summary>
        /// Field captions for the notification form, each ending in a colon.
        /// </summary>
        public static readonly LocalString NotificationTypeCaption      = new LocalString { Key = "NotificationTypeCaption",       DefaultValue = "Type:",             Section = typeof(NotificationControls).Name };
        public static readonly LocalString NotificationEventsCaption    = new LocalString { Key = "NotificationEventsCaption",     DefaultValue = "Events:",           Section = typeof(NotificationControls).Name };
        public static readonly LocalString NotificationWhenCaption      = new LocalString { Key = "NotificationWhenCaption",       DefaultValue = "When:",             Section = typeof(NotificationControls).Name };
        public static readonly LocalString NotificationHowCaption       = new LocalString { Key = "NotificationHowCaption",        DefaultValue = "How:",              Section = typeof(NotificationControls).Name };
        public static readonly LocalString NotificationRecipientsCaption= new LocalString { Key = "NotificationRecipientsCaption",  DefaultValue = "Recipients:",       Section = typeof(NotificationControls).Name };
        public static readonly LocalString NotificationUrlCaption       = new LocalString { Key = "NotificationUrlCaption",        DefaultValue = "URL:",              Section = typeof(NotificationControls).Name };

        public static readonly LocalString DeleteNotifications          = new LocalString { Key = "DeleteNotifications",    DefaultValue = "Delete",                Section = typeof(NotificationControls).Name };
        
        /// <summary>
        /// Validation messages for an invalid email, URL or event selection.
        /// </summary>
        public static readonly LocalString SpecifyCorrectEmail          = new LocalString { Key = "SpecifyCorrectEmail",    DefaultValue = "Specify correct email", Section = typeof(NotificationControls).Name };
        public static readonly LocalString SpecifyCorrectUrl            = new LocalString { Key = "SpecifyCorrectUrl",      DefaultValue = "Specify correct URL",   Section = typeof(NotificationControls).Name };
        /// <summary>
        /// The field is SpecifyCorrectEvent, but its Key is "CorrectEvent". Translations are stored
        /// under "CorrectEvent".
        /// </summary>
        public static readonly LocalString SpecifyCorrectEvent          = new LocalString { Key = "CorrectEvent",           DefaultValue = "Specify correct event", Section = typeof(NotificationControls).Name };
        /// <summary>
        /// The {0} slot takes the recipient text. As a composite format, "a@b" yields "By email to
        /// a@b". A translation must keep {0}.
        /// </summary>
        public static readonly LocalString SendByEmail                  = new LocalString { Key = "SendByEmail",            DefaultValue = "By email to {0}",           Section = typeof(NotificationControls).Name };
        /// <summary>
        /// Same single-placeholder pattern as SendByEmail, with {0} taking the target address.
        /// </summary>
        public static readonly LocalString PostToAddress                = new LocalString { Key = "PostToAddress",          DefaultValue = "To address {0}",        Section = typeof(NotificationControls).Name };
        /// <summary>
        /// Separate dialog titles for creating a notification and editing one.
        /// </summary>
        public static readonly LocalString NewNotificationTitle         = new LocalString { Key = "NewNotificationTitle",   DefaultValue = "New notification",      Section = typeof(NotificationControls).Name };
        public static readonly LocalString EditNotificationTitle        = new LocalString { Key = "EditNotificationTitle",  DefaultValue = "Edit notification",     Section = typeof(NotificationControls).Name };
        /// <summary>
        /// Time units come in singular/plural pairs for minute, hour and day. Each form is its own
        /// key, so languages with different plural rules can supply both forms.
        /// </summary>
        public static readonly LocalString Minute                       = new LocalString { Key = "Minute",                 DefaultValue = "minute",                Section = typeof(NotificationControls).Name };
        public static readonly LocalString Minutes                      = new LocalString { Key = "Minutes",                DefaultValue = "minutes",               Section = typeof(NotificationControls).Name };
        public static readonly LocalString Hour                         = new LocalString { Key = "Hour",                   DefaultValue = "hour",                  Section = typeof(NotificationControls).Name };
        public static readonly LocalString Hours                        = new LocalString { Key = "Hours",                  DefaultValue = "hours",                 Section = typeof(NotificationControls).Name };
        public static readonly LocalString Day                          = new LocalString { Key = "Day",                    DefaultValue = "day",                   Section = typeof(NotificationControls).Name };
        public static readonly LocalString Days                         = new LocalString { Key = "Days",                   DefaultValue = "days",                  Section = typeof(NotificationControls).Name };

        /// <summary>
        /// Four placeholders. As a composite format, the values 5, "hours", 30, "minutes" produce
        /// "Next report in 5 hours and 30 minutes". A translation may reorder the slots but must
        /// keep all four indices.
        /// </summary>
        public static readonly LocalString NextReportLessDay            = new LocalString { Key = "NextReportLessDay",      DefaultValue = "Next report in {0} {1} and {2} {3}",Section = typeof(NotificationControls).Name };
        /// <summary>
        /// Two-placeholder form. The values 3, "days" give "Next report in 3 days".
        /// </summary>
        public static readonly LocalString NextReportDays               = new LocalString { Key = "NextReportDays",         DefaultValue = "Next report in {0} {1}",Section = typeof(NotificationControls).Name };
    }
}
