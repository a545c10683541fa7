/*
 * Webhook variant that adds a Key string to the Url; SimpleWebhook lists it as a known type for
 * XML round trips.
 */
using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace BranoMex.Entities.NotificationReportSettings.Webhooks
{
    [Serializable]
    public class ApiKeyWebhook : SimpleWebhook
    {
        public string Key { get; set; }
    }
}
