using System;
using BranoMex.Localization;

namespace FenlaVio.Context
{
    public sealed partial class GuiContext
    {
        /// <summary>
        /// Logs the exception and shows the message, formatted with args; without a message the
        /// exception's own text is shown.
        /// </summary>
        public void LogAndShowError(Exception exception, LocalString message = null, params object[] args)
        {
            TryLogException(exception);
            if (message != null)
                ShowError(message, args);
            else
                ShowError(exception.Message);
        }

        /// <summary>
        /// Logs the exception; a failure of the log itself is not passed on to the caller.
        /// </summary>
        public void TryLogException(Exception exception)
        {
            try
            {
                Tools.LogException(exception);
            }
            catch (Exception)
            {
            }
        }
    }
}
