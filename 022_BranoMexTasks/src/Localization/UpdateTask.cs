/*
 * Holds the two localizable error texts of an update job, an initializing error and a general
 * update error. Each is filed under Section "UpdateTask" and takes the host job as {0}.
 */
using BranoMex.Contracts;
using BranoMex.Entities;
using BranoMex.Impersonation;
using BranoMex.Localization;
using BranoMex.Messages;

namespace BranoMex.Tasks.Localization
{
    public static class UpdateTask
    {
        #region Localized messages

        /// <summary>
        /// This shares its Key with ScanTask.InitializeError but names the updater instead of the
        /// scanner.
        /// </summary>
        public static readonly LocalString InitializeError = new LocalString
            {
                Key = "InitializeError",
                DefaultValue = "HostJob[{0}]: Updater initializing error",
                Section = typeof (UpdateTask).Name
            };

        public static readonly LocalString UpdateError = new LocalString
            {
                Key = "UpdateError",
                DefaultValue = "HostJob[{0}]: Update error",
                Section = typeof (UpdateTask).Name
            };

        #endregion
    }
}
