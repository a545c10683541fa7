/*
 * Converts notifications to and from XML with DataContractSerializer. Deserialize encodes the
 * string as UTF-8 into a memory stream and rewinds it. It reads with a serializer for the concrete
 * class chosen from the NotificationType argument, then casts the result to T. ToXml writes any
 * object with a serializer for its runtime type. The class is chosen by the type argument and not
 * by the XML, so the caller must pass the NotificationType the XML was written for.
 */
using System.CodeDom.Compiler;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace BranoMex.Entities.NotificationReportSettings
{
    public static class NotificationSerializer
    {
        public static T Deserialize<T>(this string xml, NotificationType notificationType) where T : AbstractNotification
        {
            using (Stream stream = new MemoryStream())
            {
                byte[] data = Encoding.UTF8.GetBytes(xml);
                stream.Write(data, 0, data.Length);
                // Write leaves the position at the end, so without rewinding ReadObject would find
                // no data.
                stream.Position = 0;
                var ser = new DataContractSerializer(notificationType.GetNotificationType());
                // The cast fails with InvalidCastException if the class chosen by notificationType
                // is not a T.
                return (T)ser.ReadObject(stream);
            }
        }

        private static System.Type GetNotificationType(this NotificationType notificationType)
        {
            // A NotificationType outside the four cases leaves this null, and the
            // DataContractSerializer constructor then throws ArgumentNullException.
            System.Type notificationClass = null;
            switch (notificationType)
            {
                case NotificationType.ActionAlert:
                    notificationClass = typeof(ActionAlertNotification);
                    break;
                case NotificationType.InfectionAlert:
                    notificationClass = typeof(InfectionAlertNotification);
                    break;
                case NotificationType.AdminReport:
                    notificationClass = typeof(AdminReportNotification);
                    break;
                case NotificationType.ManagementReport:
                    notificationClass = typeof(ManagementReportNotification);
                    break;
            }
            return notificationClass;
        }

        public static string ToXml(this object obj)
        {
            // The serializer uses the runtime type of obj, so a subclass is written with its own
            // contract, not the declared base.
            var xs = new DataContractSerializer(obj.GetType());
            using (var sww = new StringWriter())
            {
                var writer = new XmlTextWriter(sww) { Formatting = Formatting.Indented };
                using (writer)
                {
                    xs.WriteObject(writer, obj);
                    return sww.GetStringBuilder().ToString();
                }
            }
        }
    }
}
