/*
 * Helpers for e-mail work: one picks a localized error text for a failed send, and the other turns
 * a delimited address string into MailAddress objects.
 */
using System;
using System.Linq;
using System.Net.Mail;
using BranoMex.Client.Localization;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;

namespace BranoMex.Client
{
    public static class EmailHelper
    {
        public static string GetEmailSendingErrorMessage(IApplicationTools tools, Exception exception)
        {
            string message;
            // Messages longer than 100 characters get the general text; shorter ones, including
            // empty or whitespace ones, are embedded in the specific text.
            if (!string.IsNullOrWhiteSpace(exception.Message) && exception.Message.Length > 100)
            {
                message = tools.GetString(Localization.Common.SendingMessageGeneralError);
            }
            else
            {
                message = tools.GetString(Localization.Common.SendingMessageSpecificError, exception.Message);
            }

            return message;
        }

        public static MailAddress[] GetEMailAddresses(this string value)
        {
            var emailAddresses = value;
            if (string.IsNullOrEmpty(emailAddresses))
            {
                // Null or empty input yields null, not an empty array.
                return null;
            }

            return emailAddresses.SplitEmailAddresses().Select(email => new MailAddress(email)).ToArray();
        }
    }
}
