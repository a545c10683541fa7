/*
 * Database entity for a named webhook in the Webhooks table. The webhook settings, including any
 * subclass data, are stored in SerializedWebhook as XML. SetWebHook and GetWebHook go through
 * SimpleWebhook's XML methods, so callers work with objects rather than the stored text.
 */
using System.Runtime.Serialization;
using BLToolkit.DataAccess;
using BranoMex.Common;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings.Webhooks;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace BranoMex.Entities.NotificationReportSettings.Webhooks
{
    [DataContractAttribute]
    [BLToolkit.DataAccess.TableName("Webhooks")]
    public class Webhook : SystemEntity
    {
        /// <summary>
        /// Identity column: the database assigns this id on insert.
        /// </summary>
        [Identity, PrimaryKey, DataMemberAttribute]
        public long WebhookId { get; set; }

        [DataMemberAttribute]
        public string Name { get; set; }

        [DataMemberAttribute]
        public string SerializedWebhook { get; set; }

        public override long GetId()
        {
            return WebhookId;
        }

        public void SetWebHook(SimpleWebhook webhook)
        {
            SerializedWebhook = SimpleWebhook.ToXml(webhook);
        }

        /// <summary>
        /// Each call deserializes SerializedWebhook again and returns a new object; changes to it
        /// persist only after being passed back through SetWebHook.
        /// </summary>
        public SimpleWebhook GetWebHook()
        {
            return SimpleWebhook.Deserialize(SerializedWebhook);
        }
    }
}
