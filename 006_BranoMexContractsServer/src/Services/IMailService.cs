using System;
using System.Collections.Generic;
using System.Net.Mail;
using BranoMex.Contracts.Server.Mails.Builders;
using BranoMex.Entities;
using BranoMex.Entities.Db;
using BranoMex.Entities.Db.Config;
using BranoMex.Log;

namespace BranoMex.Contracts.Server.Services
{
    /// <summary>
    /// Interface for sending e-mails
    /// </summary>
    [ServiceId(ServiceId.MailSender)]
    public interface IMailService : IService
    {
        /// <summary>
        /// Sends an Email
        /// </summary>
        /// <param name="toAddresses">Recipient addresses</param>
        /// <param name="subject">Email subject</param>
        /// <param name="bodyBuilder">Builds the email body</param>
        void Send(List<MailAddress> toAddresses, string subject, Func<Body> bodyBuilder, Configuration<ApplicationConfigEntry> configuration);
        /// <summary>
        /// Returns whether sending succeeded, unlike the overload above, which reports nothing.
        /// </summary>
        bool Send(MailBuilder mailBuilder);
    }
}
