/*
 * Default English texts for a quarantine screen, grouped by use: a description, four action
 * buttons and five list column headers. It also holds status and prompt texts for loading,
 * deleting, restoring and re-scanning, plus the labels of a form for reporting a false detection.
 * Every entry is a static readonly LocalString whose Key equals its field name and whose Section
 * is typeof(QuarantineScreen).Name, so the class name is the section string for all of them. The
 * static fields are set in textual order when the class is initialized, and each holds a single
 * shared instance.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization {
    public static class QuarantineScreen {
        public static readonly LocalString QuarantineDescription = new LocalString { Key = "QuarantineDescription", DefaultValue = "Note: Quarantine is a safe place for detected objects where they can`t do any harm. Select an object and click Delete to delete permanently.", Section = typeof(QuarantineScreen).Name };
        /// <summary>
        /// The four button captions are kept apart from the status and question texts further down
        /// that belong to the same actions.
        /// </summary>
        public static readonly LocalString RestoreButton = new LocalString { Key = "RestoreButton", DefaultValue = "Restore", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString DeleteButton = new LocalString { Key = "DeleteButton", DefaultValue = "Delete", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString FalseDetectionButton = new LocalString { Key = "FalseDetectionButton", DefaultValue = "False detection", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString RescanButton = new LocalString { Key = "RescanButton", DefaultValue = "Re-scan all", Section = typeof(QuarantineScreen).Name };

        /// <summary>
        /// Column headers for the quarantine list; DateColumn here has the same key and default as
        /// in ForensicsLogControl but lives in its own section.
        /// </summary>
        public static readonly LocalString SourceColumn = new LocalString { Key = "SourceColumn", DefaultValue = "Source", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString DetectionColumn = new LocalString { Key = "DetectionColumn", DefaultValue = "Detection", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString RiskLevelColumn = new LocalString { Key = "RiskLevelColumn", DefaultValue = "Risk level", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString DateColumn = new LocalString { Key = "DateColumn", DefaultValue = "Date", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString SubmittedColumn = new LocalString { Key = "SubmittedColumn", DefaultValue = "Submitted", Section = typeof(QuarantineScreen).Name };

        public static readonly LocalString LoadItemsStatus = new LocalString { Key = "LoadItemsStatus", DefaultValue = "Load quarantined objects...", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString Title = new LocalString { Key = "Title", DefaultValue = "Quarantined Objects", Section = typeof(QuarantineScreen).Name };

        /// <summary>
        /// Load, delete, restore, false detection and re-scan each have a status text ending in an
        /// ellipsis, and delete, restore and re-scan also have a question. Of these, only
        /// RestoreItemQuestion holds a {0} format item, which stands for the file.
        /// </summary>
        public static readonly LocalString DeleteItemsStatus = new LocalString { Key = "DeleteItemsStatus", DefaultValue = "Delete quarantined objects...", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString DeleteQuestion = new LocalString { Key = "DeleteQuestion", DefaultValue = "Are you sure you want to permanently delete the selected objects? Recovery will not be possible.", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString RestoreItemsStatus = new LocalString { Key = "RestoreItemsStatus", DefaultValue = "Restore quarantined objects...", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString RestoreItemQuestion = new LocalString { Key = "RestoreItemQuestion", DefaultValue = "Do you also want to add the file {0} to exclusions?", Section = typeof(QuarantineScreen).Name };
        /// <summary>
        /// This option label and the Yes to all and No to all labels below have no format items,
        /// unlike RestoreItemQuestion above.
        /// </summary>
        public static readonly LocalString RestoreItemOverwrite = new LocalString { Key = "RestoreItemOverwrite", DefaultValue = "Overwrite if exists", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString YesAll = new LocalString { Key = "YesAll", DefaultValue = "Yes to all", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString NoAll = new LocalString { Key = "NoAll", DefaultValue = "No to all", Section = typeof(QuarantineScreen).Name };

        /// <summary>
        /// The entries from here to FalseDetectionError make up the false-detection report: a
        /// title, a description, two questions, a contact prompt with name and email labels, the
        /// send caption, a status and an error text. None of them holds a format item.
        /// </summary>
        public static readonly LocalString FalseDetectionTitle = new LocalString { Key = "FalseDetectionTitle", DefaultValue = "Report a falsely detected object", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString FalseDetectionDescription = new LocalString { Key = "FalseDetectionDescription", DefaultValue = "Please help us to resolve this issue as quickly as possible by providing additional important information:", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString FalseDetectionQuestion = new LocalString { Key = "FalseDetectionQuestion", DefaultValue = "Why do you think this object shouldn`t be detected?", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString FalseDetectionProgram = new LocalString { Key = "FalseDetectionProgram", DefaultValue = "To which program/company does it belong to?", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString FalseDetectionReply = new LocalString { Key = "FalseDetectionReply", DefaultValue = "If you require a reply, please enter your contact details (optional):", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString FalseDetectionName = new LocalString { Key = "FalseDetectionName", DefaultValue = "Name:", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString FalseDetectionEmail = new LocalString { Key = "FalseDetectionEmail", DefaultValue = "Email:", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString FalseDetectionSendButton = new LocalString { Key = "FalseDetectionSendButton", DefaultValue = "Send", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString FalseDetectionStatus = new LocalString { Key = "FalseDetectionStatus", DefaultValue = "Report false detection...", Section = typeof(QuarantineScreen).Name };
        /// <summary>
        /// The error text is a plain sentence without a format item, so no cause or detail is
        /// inserted into it.
        /// </summary>
        public static readonly LocalString FalseDetectionError = new LocalString { Key = "FalseDetectionError", DefaultValue = "Impossible to report false detection", Section = typeof(QuarantineScreen).Name };

        /// <summary>
        /// Re-scan follows the same pattern as delete: a confirmation question and a status text
        /// ending in an ellipsis.
        /// </summary>
        public static readonly LocalString RescanQuestion = new LocalString { Key = "RescanQuestion", DefaultValue = "Do you want to re-scan quarantine now?", Section = typeof(QuarantineScreen).Name };
        public static readonly LocalString RescanStatus = new LocalString { Key = "RescanStatus", DefaultValue = "Re-scan...", Section = typeof(QuarantineScreen).Name };
    }
}
