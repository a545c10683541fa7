/*
 * Command-line tool that creates, writes to or deletes Windows event logs and event sources,
 * chosen by the first argument, with the second argument naming the log or source. Main picks an
 * action by comparing the trimmed first argument, ignoring case, against fixed switches. Each
 * Process method checks the argument count, and for deletes also existence, before calling
 * EventLog. Any failure goes to LogException, which writes to the Application log and shows a
 * message box if that also fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace BranoMex.WinEventLog
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            if(null == args || args.Length < 1)
            {
                return;
            }

            if(0 == string.Compare(args[0].Trim(), "/deletelog", StringComparison.InvariantCultureIgnoreCase))
            {
                ProcessDeleteLog(args);
            }

            if(0 == string.Compare(args[0].Trim(), "/deletesource", StringComparison.InvariantCultureIgnoreCase))
            {
                ProcessDeleteSource(args);
            }

            // The comparison needs the whole string to match, so "/deletelog" and "/deletesource"
            // never reach here; "/delete" removes the log first and then a source with the same
            // name.
            if(0 == string.Compare(args[0].Trim(), "/delete", StringComparison.InvariantCultureIgnoreCase))
            {
                ProcessDeleteLog(args);
                ProcessDeleteSource(args);

                return;
            }

            if(0 == string.Compare(args[0].Trim(), "/create", StringComparison.InvariantCultureIgnoreCase))
            {
                ProcessWrite(args);
            }

            return;
        }

        static void ProcessDeleteLog(IList<string> args)
        {
            // A missing name or a log that does not exist ends silently, with nothing logged or
            // shown.
            if(args.Count < 2 || !EventLog.Exists(args[1].Trim()))
            {
                return;
            }

            try
            {
                EventLog.Delete(args[1].Trim());
                return;
            }
            catch(Exception ex)
            {
                LogException(ex);
            }

            return;
        }

        static void ProcessDeleteSource(IList<string> args)
        {
            if(args.Count < 2)
            {
                return;
            }

            string source = args[1].Trim();

            if(!EventLog.SourceExists(source))
            {
                return;
            }

            try
            {
                EventLog.DeleteEventSource(source);
                return;
            }
            catch(Exception ex)
            {
                LogException(ex);
            }

            return;
        }

        static void ProcessWrite(IList<string> args)
        {
            if(args.Count < 2)
            {
                return;
            }

            try
            {
                // The one name serves as both log and source, so "/create MyLog" writes into log
                // MyLog with source MyLog.
                WriteWindowsEventLog(args[1].Trim(), args[1].Trim(), "This entry is written for test purpose by "  + Application.ProductName + " application");
            }
            catch(Exception ex)
            {
                LogException(ex);
            }

            return;
        }

        private static void WriteWindowsEventLog(string logName, string source, string message)
        {
            using(EventLog winLog = new EventLog())
            {
                try
                {
                    // Registration happens only when both the log and the source are absent;
                    // otherwise the entry is written with whatever registration already exists.
                    if(!EventLog.Exists(logName) && !EventLog.SourceExists(source))
                        EventLog.CreateEventSource(source, logName); //This step requires administrator privilege

                    winLog.Log = logName;
                    winLog.Source = source;
                    winLog.WriteEntry(message);
                    return;
                }
                finally
                {
                    winLog.Close();
                }
            }
        }
        
        static void LogException(Exception exception)
        {
            if(null == exception)
            {
                return;
            }

            try
            {
                // The entry text is the message, one newline, the stack trace, then two newlines,
                // under a source named after the running executable.
                WriteWindowsEventLog(@"Application", AppDomain.CurrentDomain.FriendlyName, string.Format("{0}{2}{1}{2}{2}", exception.Message, exception.StackTrace, Environment.NewLine));
                
                // Recursion walks the inner-exception chain, one entry per level, and ends when
                // the null check meets the innermost exception.
                LogException(exception.InnerException);

                return;
            }
            catch
            {
                // Only the outer message is shown here, so inner exceptions are not reported when
                // event logging fails.
                MessageBox.Show(exception.Message, AppDomain.CurrentDomain.FriendlyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return;
        }
    }
}
