/*
 * Describes a webhook target by its Url and converts webhooks to and from XML. Both methods build
 * a DataContractSerializer rooted at SimpleWebhook, with BasicAuthWebhook and ApiKeyWebhook as
 * known types. The XML therefore records which subclass was written, and Deserialize returns an
 * instance of that subclass typed as SimpleWebhook.
 */
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Text;

namespace BranoMex.Entities.NotificationReportSettings.Webhooks
{
	[System.Serializable]
	[KnownType(typeof(BasicAuthWebhook))]
	[KnownType(typeof(ApiKeyWebhook))]
	public class SimpleWebhook
    {
        public string Url { get; set; }

        public static SimpleWebhook Deserialize(string xml)
        {
            using (Stream stream = new MemoryStream())
            {
                byte[] data = Encoding.UTF8.GetBytes(xml);
                stream.Write(data, 0, data.Length);
                // Rewind after writing, because ReadObject reads from the current position.
                stream.Position = 0;
                DataContractSerializer ser = new DataContractSerializer(typeof(SimpleWebhook), new[] { typeof(BasicAuthWebhook), typeof(ApiKeyWebhook) });
                return (SimpleWebhook) ser.ReadObject(stream);
            }
        }

        /// <summary>
        /// Only SimpleWebhook and the two listed subclasses are declared to this serializer,
        /// whatever object is passed.
        /// </summary>
        public static string ToXml(object obj)
        {
            DataContractSerializer xs = new DataContractSerializer(typeof(SimpleWebhook), new[] { typeof(BasicAuthWebhook), typeof(ApiKeyWebhook) });
            using (StringWriter sww = new StringWriter())
            {
                XmlTextWriter writer = new XmlTextWriter(sww);
                writer.Formatting = Formatting.Indented;
                using (writer)
                {
                    xs.WriteObject(writer, obj);
                    return sww.GetStringBuilder().ToString();
                }
            }
        }
    }
}
