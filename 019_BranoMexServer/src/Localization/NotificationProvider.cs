/*
 * Holds the two webhook validation errors, a duplicate name and an invalid URL, as fixed
 * LocalString texts under Section "NotificationProvider".
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
    public static class NotificationProvider
    {
        public static readonly LocalString WebhookSameNameExist = new LocalString { Key = "WebhookSameNameExist", DefaultValue = "A Webhook with the same name already exists", Section = typeof(NotificationProvider).Name };
        public static readonly LocalString WebhookInvalidUrl = new LocalString { Key = "WebhookInvalidUrl", DefaultValue = "Invalid URL is specified", Section = typeof(NotificationProvider).Name };
    }
}
