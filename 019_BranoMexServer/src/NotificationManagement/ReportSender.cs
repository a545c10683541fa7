/*
 * Mails a notification's report: the delivery type picks an HTML or PDF media type, the target
 * addresses are added to the builder, and the mail sender sends it. Every failure is logged and
 * reported as false.
 */
using System;
using BranoMex.Client;
using BranoMex.Contracts.Server.Services;
using BranoMex.Contracts.Server.Mails.Builders;
using BranoMex.Entities.NotificationReportSettings;

namespace BranoMex.Server.NotificationManagement
{
    public static class ReportSender
    {
        const string
            mimeHTMLMediaType = "text/html",
            mimePDFMediaType = "application/pdf";

        public static bool SendReport(AbstractNotification notification, MailBuilder mailBuilder)
        {
            try
            {
                string mediaType;
                switch (notification.DeliveryType)
                {
                    case NotificationDeliveryType.Email:
                        mediaType = mimeHTMLMediaType;
                        break;
                    case NotificationDeliveryType.EmailPdf:
                        mediaType = mimePDFMediaType;
                        break;
                    default:
                        // Any other delivery type ends here, and the catch below turns it into a
                        // logged false without sending.
                        throw new ApplicationException("Wrong media type");
                }
                mailBuilder
                .AddMediaType(mediaType)
                .AddMailAddresses(EmailHelper.GetEMailAddresses(notification.DeliveryTarget));

                // Returns the sender's own result. A false return can also come from an exception
                // caught below.
                return ServiceDispatcher.GetService<MailSender>().Send(mailBuilder);
            }
            catch (Exception ex)
            {
                // If resolving the environment or logging throws, that exception leaves this
                // method instead of returning false.
                ServiceDispatcher.GetService<IServerEnvironment>().Tools.LogException(ex);
            }
            return false;
        }
    }
}
