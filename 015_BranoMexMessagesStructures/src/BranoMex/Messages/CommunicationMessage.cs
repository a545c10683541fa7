/*
 * Defines the XML envelope exchanged between client and server: a message type, a content type, an
 * optional string parameter and an object body. A message is written with the Serialize extension
 * and read back with Deserialize, which also keeps the received XML in Content. Alias properties
 * expose the same four values under other names without adding XML elements.
 * CommunicationMessageHelper builds serialized envelopes in one call and caches three body-less
 * requests.
 */
using System;
using System.Xml.Serialization;
using BranoMex.Common.Extensions;
using BranoMex.Messages.Structures;
using BranoMex.Messages.Structures.AdditionalInfo;
using BranoMex.Messages.Structures.AttachedInfo;
using BranoMex.Messages.Structures.InfoMessage;
using BranoMex.Messages.Structures.LicenseMessage;
using BranoMex.Messages.Structures.QuarantineMessage;
using BranoMex.Messages.Structures.QuickCommandMessage;

namespace BranoMex.Messages
{
    /// <summary>
    /// MessageBody is typed object, so XmlSerializer can only write a body whose class appears in
    /// this list; a body class that is not listed makes serialization fail.
    /// </summary>
    [Serializable]
    [XmlRoot("Message")]
    [XmlInclude(typeof(ClientInfo))]
    [XmlInclude(typeof(StatusInfo))]
    [XmlInclude(typeof(ComputerPermissionsInfo))]
    [XmlInclude(typeof(PolicyItem))]
    [XmlInclude(typeof(EAMSettingsInfo))]
    [XmlInclude(typeof(StartScanSettings))]
    [XmlInclude(typeof(LogInfo))]
    [XmlInclude(typeof(ClientEAMInfo))]
    [XmlInclude(typeof(EnterpriseKeyInfo))]
    [XmlInclude(typeof(TokenInfo))]
    [XmlInclude(typeof(StartChangeLicenseSettings))]
    [XmlInclude(typeof(ChangeLicenseResult))]
    [XmlInclude(typeof(QuickCommandSettings))]
    [XmlInclude(typeof(QuickCommandAnswer))]
    [XmlInclude(typeof(EnableComponentParameters))]
    [XmlInclude(typeof(EAMPermissionsInfoRequest))]
    [XmlInclude(typeof(QuarantineInfo))]
    [XmlInclude(typeof(RestoreQuarantineInfo))]
    [XmlInclude(typeof(RestoreQuarantineInfoResult))]
    [XmlInclude(typeof(DeleteQuarantineInfo))]
    [XmlInclude(typeof(DeleteQuarantineInfoResult))]
    [XmlInclude(typeof(FalseDetectionQuarantineInfo))]
    [XmlInclude(typeof(FalseDetectionQuarantineInfoResult))]
    [XmlInclude(typeof(RescanQuarantineInfoResult))]
    [XmlInclude(typeof(ModifiedEAMSettingsResult))]
    public class CommunicationMessage
    {
        public MessageTypes MessageType { get; set; }
        public ContentTypes DataType { get; set; }
        public string Parameter { get; set; }
        public Object MessageBody { get; set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances when reading;
        /// values read from the XML replace these defaults.
        /// </summary>
        public CommunicationMessage()
        {
            MessageType = MessageTypes.Request;
            DataType = ContentTypes.ClientInfo;
            MessageBody = null;
        }

        /// <summary>
        /// A null Parameter is left out of the XML.
        /// </summary>
        public CommunicationMessage(MessageTypes messageType, ContentTypes dataType, Object messageBody = null, string parameter = null) 
        {
            MessageType = messageType;
            DataType = dataType;
            MessageBody = messageBody;
            Parameter = parameter;
        }

        /// <summary>
        /// The names the server's message handlers use for the members above; not written to the XML.
        /// </summary>
        [XmlIgnore]
        public MessageTypes UniqueId { get { return MessageType; } set { MessageType = value; } }

        /// <summary>
        /// ContentId and ContentType both write through to DataType, so setting either one changes
        /// the serialized content type.
        /// </summary>
        [XmlIgnore]
        public ContentTypes ContentId { get { return DataType; } set { DataType = value; } }

        [XmlIgnore]
        public ContentTypes ContentType { get { return DataType; } set { DataType = value; } }

        [XmlIgnore]
        public string UserParameter { get { return Parameter; } set { Parameter = value; } }

        [XmlIgnore]
        public Object BodyContent { get { return MessageBody; } set { MessageBody = value; } }

        public Object GetContent()
        {
            return MessageBody;
        }

        /// <summary>
        /// The XML this message was read from; null for a message built in code.
        /// </summary>
        [XmlIgnore]
        public string Content { get; private set; }

        /// <summary>
        /// Serializes the whole envelope, body included, through the Serialize extension from
        /// BranoMex.Common.Extensions.
        /// </summary>
        public string GetXml()
        {
            return this.Serialize();
        }

        /// <summary>
        /// A null message throws NullReferenceException, since the instance method is called on it
        /// directly.
        /// </summary>
        public static string GetXml(CommunicationMessage message)
        {
            return message.GetXml();
        }

        /// <summary>
        /// Throws DeserializationException on malformed XML; returns null when the root is not a Message.
        /// </summary>
        public static CommunicationMessage Deserialize(string xml)
        {
            // Content is set from the raw input string, so it holds the exact text that was
            // received, not a re-serialized form.
            var message = Serializer.Deserialize<CommunicationMessage>(xml);
            // Without this check, a null result would throw when Content is assigned.
            if (message != null)
                message.Content = xml;
            return message;
        }

        /// <summary>
        /// Another name for Deserialize, with identical behavior.
        /// </summary>
        public static CommunicationMessage GetMessage(string xml)
        {
            return Deserialize(xml);
        }
    }

    public static class CommunicationMessageHelper
    {
        /// <summary>
        /// Caches for the three fixed request strings; each one stays null until its property is
        /// first read.
        /// </summary>
        private static string _clientInfoRequest;
        private static string _eamInfoRequest;
        private static string _tokenInfoRequest;

        public static string ClientInfoRequest
        {
            get
            {
                // The first read builds and stores the serialized request; every later read
                // returns the stored string without serializing again.
                return _clientInfoRequest ??
                       (_clientInfoRequest = GetSerializedMessage(MessageTypes.Request, ContentTypes.ClientInfo));
            }
        }

        public static string EAMInfoRequest
        {
            get
            {
                return _eamInfoRequest ??
                       (_eamInfoRequest = GetSerializedMessage(MessageTypes.Request, ContentTypes.EAMInfo));
            }
        }

        public static string TokenInfoRequest
        {
            get
            {
                return _tokenInfoRequest ??
                       (_tokenInfoRequest = GetSerializedMessage(MessageTypes.Request, ContentTypes.TokenInfo));
            }
        }

        /// <summary>
        /// Builds a temporary CommunicationMessage and serializes it; with the default arguments,
        /// body and parameter are null, which is what the cached request properties send.
        /// </summary>
        public static string GetSerializedMessage(MessageTypes request, ContentTypes contentTypes, object messageBody = null, string parameter = null)
        {
            return new CommunicationMessage(request, contentTypes, messageBody, parameter).Serialize();
        }
    }
}
