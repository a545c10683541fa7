/*
 * Holds a fixed catalogue of localizable message entries for job processing. Each public static
 * read-only field is a LocalString built once, when the class is first touched, with a lookup key,
 * an English default text and a section name. Every entry takes its section from
 * typeof(JobManager).Name, so all of them share the section "JobManager", and each key is spelled
 * exactly like its field name. Callers read the fields directly; there are no methods and no
 * changing state, and the entries do not depend on one another, so their order does not matter.
 * Many defaults hold numbered placeholders such as {0} in .NET composite format style, so whoever
 * formats them must pass arguments in that positional order.
 */
using System.Linq;
using BranoMex.Localization;

namespace BranoMex.Tasks.Localization
{
    /// <summary>
    /// The class is static, so it is never instantiated. Its name doubles as the section name for
    /// every entry below, so renaming the class moves all of them to a different section.
    /// </summary>
    public static class JobManager
    {
        /// <summary>
        /// Takes two arguments: {0} is written bare and {1} sits inside single quotes. For example,
        /// formatting with "Backup" and "PC-01" gives "Backup on 'PC-01' started". The key is a
        /// literal string, so renaming the field leaves the key unchanged.
        /// </summary>
        public static readonly LocalString JobStarted = new LocalString
                                                            {
                                                                Key = "JobStarted",
                                                                DefaultValue = "{0} on '{1}' started",
                                                                Section = typeof (JobManager).Name
                                                            };

        /// <summary>
        /// Uses the same two leading arguments as JobStarted, plus {2} for the error text after the
        /// colon. It needs three arguments, because string.Format throws a FormatException when a
        /// placeholder index has no matching argument.
        /// </summary>
        public static readonly LocalString JobFailed = new LocalString
                                                           {
                                                               Key = "JobFailed",
                                                               DefaultValue = "{0} on '{1}' failed due to error: {2}",
                                                               Section = typeof (JobManager).Name
                                                           };

        /// <summary>
        /// Has no placeholders, so it needs no arguments. Its text speaks only of login and
        /// password, so it fits failures tied to credentials rather than any failure. The key keeps
        /// the underscore of the field name exactly.
        /// </summary>
        public static readonly LocalString JobFailed_Details = new LocalString
                                                           {
                                                               Key = "JobFailed_Details",
                                                               DefaultValue = "The credentials may be incorrect. Please recheck your login and password.",
                                                               Section = typeof(JobManager).Name
                                                           };

        /// <summary>
        /// Needs no arguments. Of the two connection messages, this is the broader one: its text
        /// names no cause beyond the requirements of the operating system.
        /// </summary>
        public static readonly LocalString UnableToConnect = new LocalString
                                                                 {
                                                                     Key = "UnableToConnect",
                                                                     DefaultValue = "Unable to establish a connection with the computer. Check the requirements needed to perform the action on your operating system.",
                                                                     Section = typeof(JobManager).Name
                                                                 };

        /// <summary>
        /// Also needs no arguments. Its text names one specific cause, a remote computer that does
        /// not answer, whereas UnableToConnect stays general. The key and section values are split
        /// across lines only for layout; each is still a single expression.
        /// </summary>
        public static readonly LocalString UnableToConnectComputerDoesntRespond = new LocalString
                                                                                      {
                                                                                          Key =
                                                                                              "UnableToConnectComputerDoesntRespond",
                                                                                          DefaultValue = "Unable to establish a connection because the remote computer doesn't respond.",
                                                                                          Section =
                                                                                              typeof(JobManager).Name
                                                                                  };

        /// <summary>
        /// Uses the same argument layout as JobStarted, so the same two values can be passed to
        /// both. For example, "Backup" and "PC-01" give "Backup on 'PC-01' completed".
        /// </summary>
        public static readonly LocalString JobCompleted = new LocalString
                                                              {
                                                                  Key = "JobCompleted",
                                                                  DefaultValue = "{0} on '{1}' completed",
                                                                  Section = typeof (JobManager).Name
                                                              };

        /// <summary>
        /// {0} comes before the colon and {1} follows the word step. With "Install" and 2, the
        /// result reads "Install: step 2 started". Any value can fill {1}, since composite
        /// formatting calls ToString on it.
        /// </summary>
        public static readonly LocalString OperationStepStarted = new LocalString
                                                                      {
                                                                          Key = "OperationStepStarted",
                                                                          DefaultValue = "{0}: step {1} started",
                                                                          Section = typeof (JobManager).Name
                                                                      };

        /// <summary>
        /// Uses the same two-argument layout as OperationStepStarted, so the started, finished,
        /// skipped and pre-validation messages share one call pattern and differ only in their
        /// closing words.
        /// </summary>
        public static readonly LocalString OperationStepFinished = new LocalString
                                                                       {
                                                                           Key = "OperationStepFinished",
                                                                           DefaultValue = "{0}: step {1} finished",
                                                                           Section = typeof (JobManager).Name
                                                                       };

        /// <summary>
        /// Uses the same layout again. For "Install" and 3, it gives "Install: step 3 skipped".
        /// </summary>
        public static readonly LocalString OperationStepSkipped = new LocalString
                                                                      {
                                                                          Key = "OperationStepSkipped",
                                                                          DefaultValue = "{0}: step {1} skipped",
                                                                          Section = typeof (JobManager).Name
                                                                      };

        /// <summary>
        /// Takes the same two arguments as the other step messages. The default text has no slot
        /// for a reason, so any cause has to be reported in a separate message.
        /// </summary>
        public static readonly LocalString OperationPreValidationFailed = new LocalString
                                                                              {
                                                                                  Key = "OperationPreValidationFailed",
                                                                                  DefaultValue =
                                                                                      "{0}: step {1} pre-validation failed",
                                                                                  Section = typeof (JobManager).Name
                                                                              };

        /// <summary>
        /// Takes one argument, placed in single quotes after "Job id". With 42, it reads "Job id
        /// '42' was not found".
        /// </summary>
        public static readonly LocalString JobNotFound = new LocalString
                                                             {
                                                                 Key = "JobNotFound",
                                                                 DefaultValue = "Job id '{0}' was not found",
                                                                 Section = typeof (JobManager).Name
                                                             };

        /// <summary>
        /// Takes one argument, at the very start of the sentence. With "Backup", the text is
        /// "Backup has already been started".
        /// </summary>
        public static readonly LocalString JobHasAlreadyBeenStarted = new LocalString
                                                                          {
                                                                              Key = "JobHasAlreadyBeenStarted",
                                                                              DefaultValue =
                                                                                  "{0} has already been started",
                                                                              Section = typeof (JobManager).Name
                                                                          };

        /// <summary>
        /// Takes one argument in the same position as JobHasAlreadyBeenStarted, for example "Backup
        /// is not running".
        /// </summary>
        public static readonly LocalString JobIsNotRunning = new LocalString
                                                                 {
                                                                     Key = "JobIsNotRunning",
                                                                     DefaultValue = "{0} is not running",
                                                                     Section = typeof (JobManager).Name
                                                                 };

        /// <summary>
        /// Takes one argument, set inside square brackets at the end. The word CREATED is written
        /// in capitals in the default text itself and is not filled in from an argument.
        /// </summary>
        public static readonly LocalString CannotSetCreatedStateToCreatedJob = new LocalString
                                                                                   {
                                                                                       Key =
                                                                                           "CannotSetCreatedStateToCreatedJob",
                                                                                       DefaultValue =
                                                                                           "Unable to set CREATED state to already created job [{0}]",
                                                                                       Section =
                                                                                           typeof (JobManager).Name
                                                                                   };

        /// <summary>
        /// Two arguments are enough for string.Format here, since the highest index in the default
        /// text is {1}.
        /// </summary>
        public static readonly LocalString CannotChangeJobState = new LocalString
                                                                      {
                                                                          Key = "CannotChangeJobState",
                                                                          DefaultValue =
                                                                              "Unable to change {0} state from {1} to {1}",
                                                                          Section = typeof (JobManager).Name
                                                                      };

        /// <summary>
        /// Takes one argument, naming what is already registered. The job itself is not passed in,
        /// so nothing in the text identifies which job it is.
        /// </summary>
        public static readonly LocalString ComputerAlreadyRegisteredForThisJob = new LocalString
                                                                                      {
                                                                                          Key =
                                                                                              "ComputerAlreadyRegisteredForThisJob",
                                                                                          DefaultValue =
                                                                                              "{0} is already registered for this  job",
                                                                                          Section =
                                                                                              typeof (JobManager).Name
                                                                                  };

        /// <summary>
        /// Takes one argument, set between "Building" and "report" and followed by an ellipsis, for
        /// example "Building Backup report...". ReportBuildingError pairs with it but carries the
        /// error text instead of a report name.
        /// </summary>
        public static readonly LocalString BuildingReport = new LocalString
                                                                {
                                                                    Key = "BuildingReport",
                                                                    DefaultValue = "Building {0} report...",
                                                                    Section = typeof (JobManager).Name
                                                                };

        /// <summary>
        /// Takes one argument, {0}, which receives the error description after the colon. For
        /// example, "timeout" gives "Job report building error: timeout".
        /// </summary>
        public static readonly LocalString ReportBuildingError = new LocalString
                                                                     {
                                                                         Key = "ReportBuildingError",
                                                                         DefaultValue = "Job report building error: {0}",
                                                                         Section = typeof (JobManager).Name
                                                                     };

        /// <summary>
        /// Takes one argument, for example "Closing Backup ...". The space before the ellipsis is
        /// part of the default text, unlike in BuildingReport.
        /// </summary>
        public static readonly LocalString ClosingJob = new LocalString
                                                            {
                                                                Key = "ClosingJob",
                                                                DefaultValue = "Closing {0} ...",
                                                                Section = typeof (JobManager).Name
                                                            };

        /// <summary>
        /// Takes two arguments: {0} is the same kind of value ClosingJob takes, and {1} is the
        /// error. For example, "Backup" and "timeout" give "Closing Backup error: timeout".
        /// </summary>
        public static readonly LocalString ClosingJobError = new LocalString
                                                                 {
                                                                     Key = "ClosingJobError",
                                                                     DefaultValue = "Closing {0} error: {1}",
                                                                     Section = typeof (JobManager).Name
                                                                 };

        /// <summary>
        /// Takes two arguments: {0} before "failed" and {1} for the message after the colon. Unlike
        /// JobFailed, it has no quoted second name, so only one label and one message are passed.
        /// </summary>
        public static readonly LocalString HostJobFailed = new LocalString
                                                               {
                                                                   Key = "HostJobFailed",
                                                                   DefaultValue = "{0} failed with the following message: {1}",
                                                                   Section = typeof (JobManager).Name
                                                               };

        /// <summary>
        /// Takes one argument, for example "Cleaning up Backup".
        /// </summary>
        public static readonly LocalString CleaningUpHungJob = new LocalString
                                                                   {
                                                                       Key = "CleaningUpHungJob",
                                                                       DefaultValue = "Cleaning up {0}",
                                                                       Section = typeof (JobManager).Name
                                                                   };

        /// <summary>
        /// Takes one argument, inserted after "on", in the same place where JobStarted names the
        /// computer. For example, "PC-01" gives "Cleaning up jobs on PC-01".
        /// </summary>
        public static readonly LocalString CleaningUpHungHostJob = new LocalString
                                                                       {
                                                                           Key = "CleaningUpHungHostJob",
                                                                           DefaultValue = "Cleaning up jobs on {0}",
                                                                           Section = typeof (JobManager).Name
                                                                       };

        /// <summary>
        /// A single word with no placeholders, usable as a short status label. Its key and default
        /// text are identical.
        /// </summary>
        public static readonly LocalString Failed = new LocalString
                                                        {
                                                            Key = "Failed",
                                                            DefaultValue = "Failed",
                                                            Section = typeof (JobManager).Name
                                                        };

        /// <summary>
        /// Takes one argument, placed before the word operation, for example "Email builder has not
        /// been specified for Backup operation". Like every entry here, it only supplies text; this
        /// class performs no check for a missing builder itself.
        /// </summary>
        public static readonly LocalString EMailBuilderHasNotBeenSpecified = new LocalString
                                                                                    {
                                                                                        Key =
                                                                                            "EMailBuilderHasNotBeenSpecified",
                                                                                        DefaultValue =
                                                                                            "Email builder has not been specified for {0} operation",
                                                                                        Section =
                                                                                            typeof (JobManager).Name
                                                                                    };
    }
}
