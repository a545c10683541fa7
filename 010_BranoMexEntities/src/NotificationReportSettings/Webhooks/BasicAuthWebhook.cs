/*
 * Webhook variant that carries a User and Password alongside the Url; it is registered as a known
 * type of SimpleWebhook for serialization.
 */
using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace BranoMex.Entities.NotificationReportSettings.Webhooks
{
    [Serializable]
    public class BasicAuthWebhook : SimpleWebhook
    {
        public string User { get; set; }
        public string Password { get; set; }
    }
}
