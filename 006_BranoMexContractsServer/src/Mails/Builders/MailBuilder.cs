/*
 * Template for outgoing mails. Subclasses supply the subject through OnBuildTitle and the body
 * through OnBuildDetails, or they replace GetReportBodyStream. The fluent AddMediaType and
 * AddMailAddresses calls configure the shared MailBase. GetReportBody wraps the body stream in a
 * Body, and Build returns that same MailBase.
 */
namespace BranoMex.Contracts.Server.Mails.Builders
{
    using System.IO;
    using System.Net.Mail;
    using System.Text;

    public abstract class MailBuilder
    {
        protected readonly MailBase MailBase;
        protected readonly ServerTools Tools;

        protected MailBuilder(ServerTools tools)
        {
            Tools = tools;
            MailBase = new MailBase();
        }

        protected virtual void OnBuildTitle(StringBuilder buffer)
        {
        }

        protected virtual void OnBuildDetails(StreamWriter writer)
        {
        }

        public virtual string BuildMessageText()
        {
            return string.Empty;
        }

        /// <summary>
        /// Default body: whatever OnBuildDetails writes, flushed and rewound; empty if it is not
        /// overridden.
        /// </summary>
        protected virtual Stream GetReportBodyStream()
        {
            var resultStream = new MemoryStream();
            var writer = new StreamWriter(resultStream);

            OnBuildDetails(writer);

            writer.Flush();
            resultStream.Seek(0, SeekOrigin.Begin);

            return resultStream;
        }

        public string BuildTitle()
        {
            var buffer = new StringBuilder();
            OnBuildTitle(buffer);
            return buffer.ToString();
        }

        public virtual Body GetReportBody()
        {
            // Body calls the factory once in its constructor, copies the stream and disposes it.
            return new Body(GetReportBodyStream);
        }

        public MailBuilder AddMediaType(string mediaType)
        {
            this.MailBase.MediaType = mediaType;
            return this;
        }

        public MailBuilder AddMailAddresses(params MailAddress[] mailAddresses)
        {
            // A null array is ignored; an empty one adds nothing.
            if (mailAddresses == null)
            {
                return this;
            }

            MailBase.MailAddresses.AddRange(mailAddresses);
            return this;
        }

        /// <summary>
        /// Returns the live instance rather than a copy, so later Add calls still change it.
        /// </summary>
        public MailBase Build()
        {
            return MailBase;
        }
    }
}
