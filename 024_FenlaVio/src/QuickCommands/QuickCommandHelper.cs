/*
 * Runs a quick command against one or more computers and reports the outcome. Process starts the
 * command on every computer before any polling. It then checks the server for each job in turn and
 * records one message per computer in the shared result adapter. ShowResultMessages later reads
 * that adapter and shows either a single severity dialog or a list dialog. CreateTuple builds the
 * message and severity pairs from localized strings, and GetIcon maps a severity to its image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Helpers;
using FenlaVio.Localization;
using QuickCommandService = FenlaVio.Localization.QuickCommandService;
using FenlaVio.Screens.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Entities.Db.System;
using BranoMex.Localization;
using DevExpress.Mvvm;

namespace FenlaVio.QuickCommands {

    public static class QuickCommandHelper {

        /// <summary>
        /// Looked up from the default service container on every access, so the GUI context must be
        /// registered before any member here that uses it runs.
        /// </summary>
        private static IGuiContext Context => ServiceContainer.Default.GetService<IGuiContext>();

        private static void ShowMessage(this IGuiContext context, Tuple<string, QuickCommandResult> tuple) {
            // Only the three listed severities open a dialog; any other value shows nothing.
            switch (tuple.Item2) {
                case QuickCommandResult.Info:
                    MessageDialogHelper.Inform(context,context.Form, tuple.Item1, context.EAMName);
                    break;
                case QuickCommandResult.Warning:
                    MessageDialogHelper.Warn(context, context.Form, tuple.Item1, context.EAMName);
                    break;
                case QuickCommandResult.Error:
                    MessageDialogHelper.Error(context, context.Form, tuple.Item1, context.EAMName);
                    break;
            }
        }

        public static void ShowResultMessages(this IGuiContext context, IQuickCommandResultAdapter quickCommandResultAdapter, params Computer[] computers) {
            Dictionary<long, Tuple<string, QuickCommandResult>> responses = quickCommandResultAdapter.GetComputersResults();
            // When nothing was recorded, no dialog opens, not even an empty list.
            if (responses.Count == 0) return;
            // Both counts must be one for the plain message box; for example, two computers with
            // only one recorded result still go to the list dialog.
            if (computers.Length == 1 && responses.Count == 1) {
                ShowMessage(context,responses.First().Value);
            }
            else {
                QuickCommandErrorsViewModel viewModel = new QuickCommandErrorsViewModel(responses, computers);
                // The view model receives the results keyed by computer id together with the
                // computers, and the dialog is disposed once the modal call returns.
                using (ButtonlessDialog dialog = new ButtonlessDialog(ctx => new QuickCommandErrorsControl(ctx, viewModel), context, QuickCommandService.SeveralComputerMessages)) {
                    dialog.ShowDialog(context.Form);
                }
            }
        }

        public static Tuple<string, QuickCommandResult> CreateTuple(LocalString localString, object args = null, QuickCommandResult type = QuickCommandResult.Error) {
            // The localized text is formatted with the optional arguments through the resolved
            // context's tools.
            return new Tuple<string, QuickCommandResult>(Context.Tools.GetString(localString, args), type);
        }

        public static Tuple<string, QuickCommandResult> CreateTuple(LocalString localString, QuickCommandResult type) {
            return CreateTuple(localString, null, type);
        }

        /// <summary>
        /// All jobs are started before any polling, so the commands can run side by side on the
        /// server while results are collected one job at a time, all inside a wait dialog.
        /// </summary>
        public static void Process(this Func<Computer, long> quickCommand, IQuickCommandResultAdapter quickCommandResultAdapter, params Computer[] computers) {
            WaitDialog.Show(Common.PleaseWait, ev => {
                List<KeyValuePair<Computer, long>> jobs = new List<KeyValuePair<Computer, long>>();
                foreach (Computer computer in computers) {
                    // The command makes its own server call: wrapped in another Execute, the outer
                    // channel would sit idle while Mono's net.tcp server waits on it, and the inner
                    // call would never be taken.
                    long jobId = quickCommand(computer);
                    // A job id of -1 means no job was started, so the computer gets an error
                    // message and is skipped during polling.
                    if (jobId == -1) {
                        quickCommandResultAdapter.AddComputerResult(computer.ComputerId, CreateTuple(QuickCommandService.QuickCommandError, Context.EAMName));
                        continue;
                    }
                    jobs.Add(new KeyValuePair<Computer, long>(computer, jobId));
                }
                foreach (KeyValuePair<Computer, long> job in jobs) {
                    // Each job gets up to 60 status checks one second apart, about a minute,
                    // counted from when its own polling starts. A finished job sets counter to 0,
                    // so the predecrement makes it -1 and ends the loop at once.
                    int counter = 60;
                    bool result;
                    do {
                        result = !Context.Proxy.Executor.Execute(a => ((IQuickCommandService)a).IsQuickCommandInProgress(job.Value));
                        if (result) 
                            counter = 0;
                        else 
                            System.Threading.Thread.Sleep(1000);
                    } while (--counter > 0);
                    // A job still in progress after the last check is recorded as a timeout, and
                    // its result is never fetched.
                    if (!result) {
                        quickCommandResultAdapter.AddComputerResult(job.Key.ComputerId, CreateTuple(QuickCommandService.QuickCommandTimeout, Context.EAMName));
                        continue;
                    }
                    int res = Context.Proxy.Executor.Execute(a => ((IQuickCommandService)a).GetQuickCommandResult(job.Value));
                    // The adapter turns the numeric code into a message; if it does not know the
                    // code, nothing is recorded for this computer.
                    quickCommandResultAdapter.AddComputerResult(job.Key.ComputerId, res);
                }
            }, Context);
        }


        /// <summary>
        /// Any severity outside the three handled returns null, so callers that draw the icon must
        /// allow for no image.
        /// </summary>
        public static Image GetIcon(this QuickCommandResult result) {
            switch (result) {
                case QuickCommandResult.Info:
                    return Properties.Resources.ok;
                case QuickCommandResult.Warning:
                    return Properties.Resources.warning;
                case QuickCommandResult.Error:
                    return Properties.Resources.error;
                default:
                    return null;
            }
        }
    }
}
