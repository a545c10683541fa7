using System.IO;
using System.Text;
using BranoMex.Contracts.Server.Mails.StreamWriters;
using BranoMex.Entities.Db.System;

namespace BranoMex.Contracts.Server.Reporting
{
    /// <summary>
    /// Base of the infection message builders: subclasses write the title and the details, and each
    /// detection is written by the writer the mail builders use for its type.
    /// </summary>
    public abstract class AbstractInfectionMessageBuilder
    {
        protected readonly IApplicationTools Tools;

        /// <summary>
        /// Replaces the dots of a blocked host name in subjects, so the domain is not written as
        /// is.
        /// </summary>
        protected readonly string BlockedHostDotReplacer = "[dot]";

        protected AbstractInfectionMessageBuilder(IApplicationTools tools)
        {
            Tools = tools;
        }

        protected virtual void OnBuildTitle(StringBuilder buffer)
        {
        }

        protected virtual void OnBuildDetails(StreamWriter writer)
        {
        }

        public string BuildTitle()
        {
            var buffer = new StringBuilder();
            OnBuildTitle(buffer);
            return buffer.ToString();
        }

        public Stream GetReportBodyStream()
        {
            var resultStream = new MemoryStream();
            var writer = new StreamWriter(resultStream);
            OnBuildDetails(writer);
            writer.Flush();
            resultStream.Seek(0, SeekOrigin.Begin);
            return resultStream;
        }

        protected void WriteInfection(StreamWriter writer, Infection infection, string computerName) =>
            infection.CreateInfectionEntityWriter(Tools, computerName).Write(writer);

        protected void WriteBlockedHost(StreamWriter writer, BlockedHost blockedHost, string computerName) =>
            blockedHost.CreateInfectionEntityWriter(Tools, computerName).Write(writer);

        protected void WriteBehaviorBlocker(StreamWriter writer, BehaviorBlocker behaviorBlocker, string computerName) =>
            behaviorBlocker.CreateInfectionEntityWriter(Tools, computerName).Write(writer);
    }
}
