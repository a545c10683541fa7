/*
 * Declares the texts for the notification settings as read-only static LocalString fields, all in
 * the section "Notifications". Most topics follow the same pattern. An unindented label and its
 * description act as the on/off item. Then comes an indented "Display ..." label whose description
 * ends in ", seconds", which shows that value is a duration in seconds. Some topics, such as the
 * restart, Silent mode, location and browser ones, have only the label and description pair. Field
 * order follows that grouping, and every key except none here repeats its field name.
 */
using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
    /// <summary>
    /// typeof(Notifications).Name gives the section string "Notifications" for all entries in this
    /// class.
    /// </summary>
    public static class Notifications
    {
        /// <summary>
        /// The field and key mention a delay, while the default label reads "Real-time detections";
        /// its description gives the display time.
        /// </summary>
        public static readonly LocalString RealTimeDetectionDelay = new LocalString
        {
            Key = "RealTimeDetectionDelay",
            DefaultValue = "Real-time detections",
            Section = typeof(Notifications).Name,
        };
        /// <summary>
        /// The default text calls this a display time, so the value it labels is a duration.
        /// </summary>
        public static readonly LocalString RealTimeDetectionDelayDescription = new LocalString
        {
            Key = "RealTimeDetectionDelayDescription",
            DefaultValue = "Notification display time for real-time detections.",
            Section = typeof(Notifications).Name,
        };

        /// <summary>
        /// Head of the news group; the indented "Display readings &amp; news" label follows it.
        /// </summary>
        public static readonly LocalString NewsNotification = new LocalString
        {
            Key = "NewsNotification",
            DefaultValue = "Recommended readings & news",
            Section = typeof(Notifications).Name,
        };
        /// <summary>
        /// Check-box description for turning the news on or off, paired by key with
        /// NewsNotification.
        /// </summary>
        public static readonly LocalString NewsNotificationDescription = new LocalString
        {
            Key = "NewsNotificationDescription",
            DefaultValue = "Check this box if you want to view the latest Ralnetro news while any available updates are being downloaded and installed.",
            Section = typeof(Notifications).Name,
        };
        /// <summary>
        /// Indented three spaces under NewsNotification; its description gives the unit as seconds.
        /// </summary>
        public static readonly LocalString DisplayNewsNotification = new LocalString
        {
            Key = "DisplayNewsNotification",
            DefaultValue = "   Display readings & news",
            Section = typeof(Notifications).Name,
        };
        /// <summary>
        /// The trailing ", seconds" tells the user the unit of the number this label sits beside.
        /// </summary>
        public static readonly LocalString DisplayNewsNotificationDescription = new LocalString
        {
            Key = "DisplayNewsNotificationDescription",
            DefaultValue = "Display news notifications, seconds",
            Section = typeof(Notifications).Name,
        };

        /// <summary>
        /// Software update group, built like the news group: a check-box label, its description,
        /// then an indented display-time label.
        /// </summary>
        public static readonly LocalString UpdateNotification = new LocalString
        {
            Key = "UpdateNotification",
            DefaultValue = "Software updates",
            Section = typeof(Notifications).Name,
        };
        public static readonly LocalString UpdateNotificationDescription = new LocalString
        {
            Key = "UpdateNotificationDescription",
            DefaultValue = "Check this box to display a message after a successful software version update.",
            Section = typeof(Notifications).Name,
        };
        public static readonly LocalString DisplayUpdateNotification = new LocalString
        {
            Key = "DisplayUpdateNotification",
            DefaultValue = "   Display software updates",
            Section = typeof(Notifications).Name,
        };
        public static readonly LocalString DisplayUpdateNotificationDescription = new LocalString
        {
            Key = "DisplayUpdateNotificationDescription",
            DefaultValue = "Display software update notifications, seconds",
            Section = typeof(Notifications).Name,
        };

        /// <summary>
        /// Signature update group, using the same three-part layout as the software update group.
        /// </summary>
        public static readonly LocalString SignatureUpdateNotification = new LocalString
        {
            Key = "SignatureUpdateNotification",
            DefaultValue = "Detection signatures updates",
            Section = typeof(Notifications).Name,
        };
        public static readonly LocalString SignatureUpdateNotificationDescription = new LocalString
        {
            Key = "SignatureUpdateNotificationDescription",
            DefaultValue = "Check this box to display a message after a successful Malware signature update.",
            Section = typeof(Notifications).Name,
        };
        public static readonly LocalString DisplaySignatureUpdateNotification = new LocalString
        {
            Key = "DisplaySignatureUpdateNotification",
            DefaultValue = "   Display detection signatures updates",
            Section = typeof(Notifications).Name,
        };
        public static readonly LocalString DisplaySignatureUpdateNotificationDescription = new LocalString
        {
            Key = "DisplaySignatureUpdateNotificationDescription",
            DefaultValue = "Display signature update notifications, seconds",
            Section = typeof(Notifications).Name,
        };

        /// <summary>
        /// Restart-required group has only a label and a description, with no indented display-time
        /// entry after it.
        /// </summary>
        public static readonly LocalString RestartNotification = new LocalString
        {
            Key = "RestartNotification",
            DefaultValue = "Required computer restarts",
            Section = typeof(Notifications).Name,
        };

        public static readonly LocalString RestartNotificationDescription = new LocalString
        {
            Key = "RestartNotificationDescription",
            DefaultValue = "Check this box to display a message if a computer restart is needed (highly recommended).",
            Section = typeof(Notifications).Name,
        };

        /// <summary>
        /// The application restart group, unlike the computer restart one, is followed by the
        /// indented DisplayApplication label.
        /// </summary>
        public static readonly LocalString ApplicationRestart = new LocalString
        {
            Key = "ApplicationRestart",
            DefaultValue = "Application restarts",
            Section = typeof(Notifications).Name,
        };

        /// <summary>
        /// The default text holds a {0} composite-format placeholder, so a caller has to supply a
        /// value, for example through string.Format, before the text reads as a sentence.
        /// </summary>
        public static readonly LocalString ApplicationRestartDescription = new LocalString
        {
            Key = "ApplicationRestartDescription",
            DefaultValue = "Check this box to display a message when an application restart is needed. If disabled, {0} will be restarted automatically.",
            Section = typeof(Notifications).Name,
        };

        /// <summary>
        /// The field is named DisplayApplication, but the text is the display time for restart
        /// notifications, matching the seconds unit in its description.
        /// </summary>
        public static readonly LocalString DisplayApplication = new LocalString
        {
            Key = "DisplayApplication",
            DefaultValue = "   Display restart notifications",
            Section = typeof(Notifications).Name,
        };
        public static readonly LocalString DisplayApplicationDescription = new LocalString
        {
            Key = "DisplayApplicationDescription",
            DefaultValue = "Display restart notifications, seconds",
            Section = typeof(Notifications).Name,
        };

        /// <summary>
        /// Removable device group; its display-time label is the indented RemoveDelay entry below.
        /// </summary>
        public static readonly LocalString Removable = new LocalString
        {
            Key = "Removable",
            DefaultValue = "Removable device connections",
            Section = typeof(Notifications).Name,
        };
        public static readonly LocalString RemovableDescription = new LocalString
        {
            Key = "RemovableDescription",
            DefaultValue = "Check this box if you want a notification popup to be displayed whenever you connect a removable storage device such as a USB stick or external drive.",
            Section = typeof(Notifications).Name,
        };
        /// <summary>
        /// Despite the key RemoveDelay, the default label reads "Display device connections" and is
        /// indented under Removable.
        /// </summary>
        public static readonly LocalString RemoveDelay = new LocalString
        {
            Key = "RemoveDelay",
            DefaultValue = "   Display device connections",
            Section = typeof(Notifications).Name,
        };
        public static readonly LocalString RemoveDelayDescription = new LocalString
        {
            Key = "RemoveDelayDescription",
            DefaultValue = "Display device notifications, seconds",
            Section = typeof(Notifications).Name,
        };

        /// <summary>
        /// The key says GameMode while the default text says Silent mode; the key string stays as
        /// written.
        /// </summary>
        public static readonly LocalString DisableNotificationsGameMode = new LocalString
        {
            Key = "DisableNotificationsGameMode",
            DefaultValue = "Don't show notifications in Silent mode",
            Section = typeof(Notifications).Name,
        };

        public static readonly LocalString DisableNotificationsGameModeDescription = new LocalString
        {
            Key = "DisableNotificationsGameModeDescription",
            DefaultValue = "Prevents interruptions in resource intensive games.",
            Section = typeof(Notifications).Name,
        };

        /// <summary>
        /// Location setting with only a label and a description, no indented sub-entry.
        /// </summary>
        public static readonly LocalString NotificationLocation = new LocalString
        {
            Key = "NotificationLocation",
            DefaultValue = "Notifications location",
            Section = typeof(Notifications).Name,
        };

        public static readonly LocalString NotificationLocationDescription = new LocalString
        {
            Key = "NotificationLocationDescription",
            DefaultValue = "Notification display location",
            Section = typeof(Notifications).Name,
        };

        /// <summary>
        /// Last pair in the section; like the other unindented labels it has no leading spaces.
        /// </summary>
        public static readonly LocalString BrowserVerification = new LocalString
        {
            Key = "BrowserVerification",
            DefaultValue = "Browser Security verifications",
            Section = typeof(Notifications).Name,
        };

        public static readonly LocalString BrowserVerificationDescription = new LocalString
        {
            Key = "BrowserVerificationDescription",
            DefaultValue = "",
            Section = typeof(Notifications).Name,
        };
    }
}
