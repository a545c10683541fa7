using System;
using System.Threading;

namespace FenlaVio.Context
{
    internal sealed partial class FenlaVioApplicationContext
    {
        /// <summary>
        /// An exception left unhandled on the UI thread is logged and shown; the program goes on.
        /// </summary>
        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            if (_context != null)
                _context.LogAndShowError(e.Exception);
            else
                _tools.LogException(e.Exception);
        }

        /// <summary>
        /// An exception left unhandled on any other thread ends the program; it is logged first.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject is Exception exception)
                _tools.LogFatalException(exception);
        }
    }
}
