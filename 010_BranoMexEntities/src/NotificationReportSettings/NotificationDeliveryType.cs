/*
 * Delivery channels: Email 0, EmailPdf 1 and Webhook 2, with Unknown set apart at -1.
 */
namespace BranoMex.Entities.NotificationReportSettings
{
    public enum NotificationDeliveryType
    {
        Email,
        EmailPdf,
        Webhook,
        Unknown = -1
    }
}
