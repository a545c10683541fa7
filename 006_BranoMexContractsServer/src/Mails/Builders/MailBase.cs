namespace BranoMex.Contracts.Server.Mails.Builders
{
    using System.Collections.Generic;
    using System.Net.Mail;

    /// <summary>
    /// What a MailBuilder gathers for sending besides title and body: the recipients and the body's
    /// media type.
    /// </summary>
    public class MailBase
    {
        public string MediaType { get; set; }

        public List<MailAddress> MailAddresses { get; } = new List<MailAddress>();
    }
}
