/*
 * Holds one row of a quick command result list: host name, message and severity, all fixed at
 * construction.
 */
using BranoMex.Entities.Db.System;

namespace FenlaVio.QuickCommands {

    public class QuickCommandResultItem {
        public string HostName { get; }

        public string Message { get; }

        public QuickCommandResult Result { get; }

        public QuickCommandResultItem(Computer computer, string message, QuickCommandResult result) {
            // The host name is taken once from the computer's string form.
            HostName = computer.ToString();
            Message = message;
            Result = result;
        }
    }
}
