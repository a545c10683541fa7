using System;
using BranoMex.Common.Extensions;
using BranoMex.Messages;
using BranoMex.Messages.Structures;
using BranoMex.Messages.Structures.AttachedInfo;
using BranoMex.Messages.Structures.QuickCommandMessage;
using Xunit;

namespace Ralnetro.Tests.Messages
{
    public class CommunicationMessageTests
    {
        /// <summary>
        /// A client's answer with its ClientInfo is written as the XML sent over the SSL daemon and
        /// read back the way the server's message handlers read it.
        /// </summary>
        [Fact]
        public void ClientInfoAnswerSurvivesTheWire()
        {
            var info = new ClientInfo { UniqueName = "guid-1", ComputerName = "PC1", DomainName = "WORK", UserName = "anna" };
            var xml = new CommunicationMessage(MessageTypes.Answer, ContentTypes.ClientInfo, info, "anna").GetXml();

            Assert.StartsWith("<Message", xml);
            Assert.Contains("<DataType>ClientInfo</DataType>", xml);
            // ContentId is not written into the XML; it is a name used only by the static
            // Deserialize result.
            Assert.DoesNotContain("ContentId", xml);
            var read = xml.Deserialize<CommunicationMessage>();
            // Both read paths are checked. The static one exposes the same fields under other
            // names: UniqueId for the message type, ContentId for the data type and UserParameter
            // for the parameter.
            var viaStatic = CommunicationMessage.Deserialize(xml);

            Assert.Equal(MessageTypes.Answer, read.MessageType);
            Assert.Equal(ContentTypes.ClientInfo, read.DataType);
            Assert.Equal("anna", read.Parameter);
            var body = Assert.IsType<ClientInfo>(read.MessageBody);
            Assert.Equal("guid-1", body.UniqueName);
            Assert.Equal("PC1", body.ComputerName);
            Assert.Equal("WORK", body.DomainName);
            Assert.Equal(MessageTypes.Answer, viaStatic.UniqueId);
            Assert.Equal(ContentTypes.ClientInfo, viaStatic.ContentId);
            Assert.Equal("anna", viaStatic.UserParameter);
            // Content keeps the whole XML text exactly as it was passed in.
            Assert.Equal(xml, viaStatic.Content);
            Assert.Equal("PC1", Assert.IsType<ClientInfo>(viaStatic.GetContent()).ComputerName);
        }

        [Fact]
        public void QuickCommandKeepsJobIdAndParameters()
        {
            var settings = new QuickCommandSettings
            {
                ServerJobId = 42,
                CommandType = QuickCommandType.EnableProtection,
                Parameters = new EnableComponentParameters { SurfProtection = true }
            };
            // The helper is given no parameter, so the read message's Parameter is null.
            var xml = CommunicationMessageHelper.GetSerializedMessage(MessageTypes.None, ContentTypes.QuickCommand, settings);

            var read = CommunicationMessage.GetMessage(xml);

            Assert.Equal(MessageTypes.None, read.MessageType);
            Assert.Equal(ContentTypes.QuickCommand, read.ContentType);
            Assert.Null(read.Parameter);
            var body = Assert.IsType<QuickCommandSettings>(read.BodyContent);
            Assert.Equal(42, body.ServerJobId);
            Assert.Equal(QuickCommandType.EnableProtection, body.CommandType);
            // Parameters keeps its derived type through the round trip, not only its base type.
            Assert.True(Assert.IsType<EnableComponentParameters>(body.Parameters).SurfProtection);
        }

        [Fact]
        public void LogInfoCarriesItsAttachedInfection()
        {
            var log = new LogInfo
            {
                LogType = (int)LogInfoTypes.Infection,
                Time = new DateTime(2024, 5, 1, 10, 0, 0),
                AttachedInfo = new InfectionInfo { Name = "Trojan.X", ObjectName = @"C:\x.exe", UID = "u-7", IsQuarantined = true }
            };
            var xml = new CommunicationMessage(MessageTypes.None, ContentTypes.Logs, log).GetXml();

            var read = Assert.IsType<LogInfo>(CommunicationMessage.Deserialize(xml).MessageBody);

            Assert.Equal((int)LogInfoTypes.Infection, read.LogType);
            // AttachedInfo comes back as InfectionInfo, so its derived fields survive.
            var infection = Assert.IsType<InfectionInfo>(read.AttachedInfo);
            Assert.Equal("u-7", infection.UID);
            Assert.Equal("Trojan.X", infection.Name);
            Assert.True(infection.IsQuarantined);
        }

        [Fact]
        public void MalformedXmlIsADeserializationError()
        {
            // Truncated XML must surface as DeserializationException; Throws requires that exact
            // type, not a subclass.
            Assert.Throws<BranoMex.Common.Exceptions.DeserializationException>(() => CommunicationMessage.Deserialize("<Message><MessageType>"));
        }
    }
}
