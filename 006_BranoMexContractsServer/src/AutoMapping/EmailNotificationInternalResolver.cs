/*
 * Rebuilds the internal email notification settings from the external form. It copies the SMTP
 * fields and parses the semicolon-joined EmailEvents string back into a list of EmailEventType
 * values, the reverse of EmailNotificationExternalResolver.
 */
using System;
using BranoMex.Common;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Messages.Structures;
using AutoMapper;
using System.Linq;

namespace BranoMex.Contracts.Server.AutoMapping
{
    public class EmailNotificationInternalResolver : IValueResolver<EAMSettingsInfo, SettingsDataEntryInternal, EmailNotificationInternal>
    {
        public EmailNotificationInternal Resolve(EAMSettingsInfo source, SettingsDataEntryInternal destination, EmailNotificationInternal destMember, ResolutionContext context)
        {
            EmailNotificationInternal res = new EmailNotificationInternal()
            {
                SendEmail = source.Enotification.SendEmail,
                SenderAdress = source.Enotification.SenderAdress,
                RecAdress = source.Enotification.RecAdress,
                SmtpServer = source.Enotification.SmtpServer,
                Port = source.Enotification.Port,
                TlsMode = source.Enotification.TlsMode,
                SmtpAuthentication = source.Enotification.SmtpAuthentication,
                UserName = source.Enotification.UserName,
                PassWord = source.Enotification.PassWord
            };

            var emailevents = source.Enotification.EmailEvents;
            // Null, empty or whitespace text leaves EmailEventsList unassigned.
            if (String.IsNullOrWhiteSpace(emailevents))
            {
                return res;
            }

            var en2dict = new EnumToDictionaryConverter<EmailEventType>();   // used to get the right deliminater from the enum
            // Created only when there is text, so text that matches no key still yields an empty
            // list.
            res.EmailEventsList = new System.Collections.Generic.List<BranoMex.Entities.Communication.ComputerSettings.EmailEventType>();

            // Each converter entry is tested once by substring search, so the list follows the
            // converter's order, not the string's, and the separators are never split on.
            foreach (var eventDelimValue in en2dict.Map)
            {
                if (emailevents.Contains(eventDelimValue.Key))
                {
                    res.EmailEventsList.Add(eventDelimValue.Value);
                }
            }
            return res;
        }
    }
}
