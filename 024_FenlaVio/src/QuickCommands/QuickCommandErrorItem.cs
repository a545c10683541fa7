/*
 * Holds one error report: a computer's ToString() text, taken once at construction, plus its
 * message.
 */
using BranoMex.Entities.Db.System;

namespace FenlaVio.QuickCommands
{
    public class QuickCommandErrorItem
    {
        public string HostName { get; }
        public string Message { get; }

        public QuickCommandErrorItem(Computer computer, string message)
        {
            // A null computer throws here.
            HostName = computer.ToString();
            Message = message;
        }
    }
}
