/*
 * Holds the localizable texts for a remote scan job: start-up and handler errors, each kind of
 * detection reported by the client, progress while waiting for log messages, and the finish, abort
 * and timeout outcomes. Each entry is a LocalString filed under Section "ScanTask". Every default
 * text except ScanCancelFailed begins with a HostJob[{0}] prefix.
 */
using System;
using System.Linq;
using BranoMex.Contracts;
using BranoMex.Entities;
using BranoMex.Impersonation;
using BranoMex.Localization;
using BranoMex.Messages;
using BranoMex.WMI.RemoteProcessCaller;

namespace BranoMex.Tasks.Localization
{
    /// <summary>
    /// This holds only static fields, shared by every scan job once the type is first used.
    /// </summary>
    public static class ScanTask
    {
        #region Localized messages

        public static readonly LocalString InfectionHandlerError = new LocalString
            {
                Key = "InfectionHandlerError",
                DefaultValue = "HostJob[{0}]: Error in infection handler occurred",
                Section = typeof (ScanTask).Name
            };

        public static readonly LocalString InitializeError = new LocalString
            {
                Key = "InitializeError",
                DefaultValue = "HostJob[{0}]: Scanner initializing error",
                Section = typeof (ScanTask).Name
            };

        /// <summary>
        /// This is the only entry in the class with no placeholders. Callers pass no arguments for
        /// it.
        /// </summary>
        public static readonly LocalString ScanCancelFailed = new LocalString
            {
                Key = "ScanCancelFailed",
                DefaultValue = "Scan job cancel failed",
                Section = typeof (ScanTask).Name
            };

        /// <summary>
        /// This has six slots: {1} and {2} around the colon, then type, path and user.
        /// BlockedHostFound keeps the same layout but labels {4} as Application.
        /// </summary>
        public static readonly LocalString InfectionFound = new LocalString
            {
                Key = "InfectionFound",
                DefaultValue = "HostJob[{0}]: Malware {1}: {2}. Type - {3}, Path - {4}, User - {5}",
                Section = typeof (ScanTask).Name
            };

        public static readonly LocalString BlockedHostFound = new LocalString
            {
                Key = "BlockedHostFound",
                DefaultValue = "HostJob[{0}]: Host {1}: {2}. Type - {3}, Application - {4}, User - {5}",
                Section = typeof (ScanTask).Name
            };

        /// <summary>
        /// This has one slot fewer than the two texts above. After {1} come type, path and user as
        /// {2} to {4}.
        /// </summary>
        public static readonly LocalString BehaviorBlockerFound = new LocalString
            {
                Key = "BehaviorBlockerFound",
                DefaultValue = "HostJob[{0}]: Behavior blocker {1}: Type - {2}, Path - {3}, User - {4}",
                Section = typeof (ScanTask).Name
            };

        public static readonly LocalString ScanAborted = new LocalString
            {
                Key = "ScanAborted",
                DefaultValue = "HostJob[{0}]: Scan has been aborted on {1}",
                Section = typeof (ScanTask).Name
            };

        public static readonly LocalString ScanFinished = new LocalString
            {
                Key = "ScanFinished",
                DefaultValue = "HostJob[{0}]: Scan job has been finished",
                Section = typeof (ScanTask).Name
            };

        /// <summary>
        /// This passes any text through as {1} behind the job prefix. Whatever string the caller
        /// gives is shown as is, untranslated by this entry.
        /// </summary>
        public static readonly LocalString Message = new LocalString
            {
                Key = "Message",
                DefaultValue = "HostJob[{0}]: {1}",
                Section = typeof (ScanTask).Name
            };

        /// <summary>
        /// This differs from ScanAborted only in naming the client as the side that aborted. Both
        /// take the computer as {1}.
        /// </summary>
        public static readonly LocalString ScanAbortedonEAMSide = new LocalString
            {
                Key = "ScanAbortedonEAMSide",
                DefaultValue = "HostJob[{0}]: Scan has been aborted by Ralnetro Anti-Malware on {1}",
                Section = typeof (ScanTask).Name
            };
            
        /// <summary>
        /// {1} is the computer that did not answer.
        /// </summary>
        public static readonly LocalString ScanTimeOutError = new LocalString
            {
                Key = "ScanTimeOutError",
                DefaultValue = "HostJob[{0}]: Scan timeout error. No answer from Ralnetro Anti-Malware on {1}",
                Section = typeof (ScanTask).Name
            };

        public static readonly LocalString SendScanTaskError = new LocalString
            {
                Key = "SendScanTaskError",
                DefaultValue = "HostJob[{0}]: Send scan command error",
                Section = typeof (ScanTask).Name
            };

        public static readonly LocalString WaitScanMessages = new LocalString
            {
                Key = "WaitScanMessages",
                DefaultValue = "HostJob[{0}]: Waiting for scan log messages from remote Ralnetro Anti-Malware...",
                Section = typeof (ScanTask).Name
            };

        public static readonly LocalString SendEAMInfoRequestError = new LocalString
        {
            Key = "SendEAMInfoRequestError",
            DefaultValue = "HostJob[{0}]: Send Ralnetro Anti-Malware info request command error",
            Section = typeof(ScanTask).Name
        };

        #endregion
    }
}
