/*
 * Holds the localizable log and status texts for a job that sends a new license key to a remote
 * anti-malware client and waits for its answer. Each public static readonly LocalString pairs a
 * lookup Key with default English text and a Section taken from typeof(ChangeLicenseTask).Name, so
 * every entry here is filed under "ChangeLicenseTask". The texts name the stages of such a job:
 * scanner start-up, checking and waiting for the client connection, sending the change command,
 * timeout or abort, and the remarks for an offline, invalid, expired or full-seat license.
 */
using System.Linq;
using BranoMex.Contracts;
using BranoMex.Entities;
using BranoMex.Impersonation;
using BranoMex.Localization;
using BranoMex.Messages;

namespace BranoMex.Tasks.Localization
{
    /// <summary>
    /// Static with no methods. The field initializers run once, before the type is first used, and
    /// every job shares the same instances.
    /// </summary>
    public static class ChangeLicenseTask
    {
        #region Localized messages

        /// <summary>
        /// Has the same Key and default text as ScanTask.InitializeError. Only the Section
        /// ("ChangeLicenseTask" versus "ScanTask") tells the two entries apart. {0} is the host
        /// job.
        /// </summary>
        public static readonly LocalString InitializeError = new LocalString
            {
                Key = "InitializeError",
                DefaultValue = "HostJob[{0}]: Scanner initializing error",
                Section = typeof (ChangeLicenseTask).Name
            };

        /// <summary>
        /// {0} is the job and {1} the computer name. Callers must pass them in that order to match
        /// the composite-format items.
        /// </summary>
        public static readonly LocalString CheckingEamConnection = new LocalString
            {
                Key = "CheckingEamConnection",
                DefaultValue = "HostJob[{0}]: Checking Ralnetro Anti-Malware communication connection for computer '{1}'",
                Section = typeof (ChangeLicenseTask).Name
            };

        public static readonly LocalString EamIsNotConnected = new LocalString
            {
                Key = "EamIsNotConnected",
                DefaultValue = "HostJob[{0}]: Ralnetro Anti-Malware on computer '{1}' is not connected",
                Section = typeof (ChangeLicenseTask).Name
            };              

        public static readonly LocalString LicenseKeyEmpty = new LocalString
            {
                Key = "LicenseKeyEmpty",
                DefaultValue = "HostJob[{0}]: License key is empty ",
                Section = typeof (ChangeLicenseTask).Name
            };
        
         /// <summary>
         /// Unlike the other entries here, this text has no HostJob prefix and takes the computer
         /// as {0}. DeployTask.WaitingEAMConnection uses the same Key in another Section but takes
         /// the job as {0} and the computer as {1}.
         /// </summary>
         public static readonly LocalString WaitingEamConnection = new LocalString
             {
                 Key = "WaitingEamConnection",
                 DefaultValue = "Waiting for Ralnetro Anti-Malware communication connection for computer '{0}'",
                 Section = typeof(ChangeLicenseTask).Name
             };
        
        /// <summary>
        /// Also takes only the computer as {0}. Callers must not pass the job number first here,
        /// though they do for the entries around it.
        /// </summary>
        public static readonly LocalString EamConnectionTimeOutError = new LocalString
             {
                 Key = "EamConnectionTimeOutError",
                 DefaultValue = "Time out error. Communication service was not started for computer '{0}' ",
                 Section = typeof(ChangeLicenseTask).Name
             };
        
        public static readonly LocalString EamConnectionSuccessed = new LocalString
             {
                 Key = "EamConnectionSuccessed",
                 DefaultValue = "HostJob[{0}]: Communication service started for computer '{1}' ",
                 Section = typeof(ChangeLicenseTask).Name
             };
        
        /// <summary>
        /// The Key is matched exactly as spelled here, so a translation has to be filed under this
        /// same string.
        /// </summary>
        public static readonly LocalString SendChangeLisenceCommandError = new LocalString
             {
                 Key = "SendChangeLisenceCommandError",
                 DefaultValue = "HostJob[{0}]: Send change license command error",
                 Section = typeof(ChangeLicenseTask).Name
             };
        
        public static readonly LocalString ChangeLicenseTimeOutError = new LocalString
             {
                 Key = "ChangeLicenseTimeOutError",
                 DefaultValue = "HostJob[{0}]: Change license timeout error. No answer from Ralnetro Anti-Malware on {0}",
                 Section = typeof(ChangeLicenseTask).Name
             };

        public static readonly LocalString ChangeLicenseAborted = new LocalString
            {
                Key = "ChangeLicenseAborted",
                DefaultValue = "HostJob[{0}]: Change license job was aborted ",
                Section = typeof (ChangeLicenseTask).Name
            };

        /// <summary>
        /// This remark and the three below describe outcomes the client reports after the change
        /// command, each taking only the job as {0}.
        /// </summary>
        public static readonly LocalString LisenceChangeButOffline = new LocalString
           {
               Key = "LisenceChangeButOffline",
               DefaultValue = "HostJob[{0}]: License was changed but it was not verified because Ralnetro Anti-Malware has no access to the Internet",
               Section = typeof(ChangeLicenseTask).Name  
           };

        public static readonly LocalString LicenseChangingUnkownError = new LocalString
           {
               Key = "LicenseChangingUnkownError",
               DefaultValue = "HostJob[{0}]: Unknown error occurred while changing the license by Ralnetro Anti-Malware",
               Section = typeof(ChangeLicenseTask).Name
           };

        /// <summary>
        /// The lookup Key is "LicenseNotUpdatedRemark", not the field name, so translations for
        /// this text are filed under that key.
        /// </summary>
        public static readonly LocalString LicenseSeatsFullRemark = new LocalString
           {
               Key = "LicenseNotUpdatedRemark",
               DefaultValue = "HostJob[{0}]: All seats for license are busy",
               Section = typeof(ChangeLicenseTask).Name
           };

        public static readonly LocalString LicenseInvalidRemark = new LocalString
           {
               Key = "LicenseInvalidRemark",
               DefaultValue = "HostJob[{0}]: License invalid",
               Section = typeof(ChangeLicenseTask).Name
           };

        public static readonly LocalString LicenseExpiredRemark = new LocalString
           {
               Key = "LicenseExpiredRemark",
               DefaultValue = "HostJob[{0}]: License expired",
               Section = typeof(ChangeLicenseTask).Name
           };

        #endregion
    }        
}
