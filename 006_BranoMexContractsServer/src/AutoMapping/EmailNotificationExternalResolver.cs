using BranoMex.Common;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Messages.Structures;
using AutoMapper;
using System.Text;

namespace BranoMex.Contracts.Server.AutoMapping
{
    /// <summary>
    /// Turns the stored list of e-mail event choices into the delimited text list sent to managed
    /// computers.
    /// </summary>
    public class EmailNotificationExternalResolver : IValueResolver<SettingsDataEntryInternal, EAMSettingsInfo, EmailNotificationExternal>
    {
        public EmailNotificationExternal Resolve(SettingsDataEntryInternal source, EAMSettingsInfo destination, EmailNotificationExternal destMember, ResolutionContext context)
        {
            // Connection and login fields are copied as they are, before the event list is
            // checked, so they survive even when no events are chosen.
            EmailNotificationExternal res = new EmailNotificationExternal()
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
            var sb = new StringBuilder();

            var emailevents = source.Enotification.EmailEventsList;
            // With no event list, EmailEvents is left unset rather than set to an empty string.
            if (emailevents == null)
            {
                return res;
            }
            var en2dict = new EnumToDictionaryConverter<EmailEventType>();   // used to get the right deliminater from the enum
            // If any of these five events is chosen, the entry for their combined flag value is
            // written first, ahead of the individual entries.
            if(emailevents.Contains(EmailEventType.EventsFound) || emailevents.Contains(EmailEventType.OptionalAnalyticsFound) || emailevents.Contains(EmailEventType.AnonymousAnalyticsFound) ||
                emailevents.Contains(EmailEventType.LicenceExceededKnown) || emailevents.Contains(EmailEventType.NetworkViolationKnown))
            {
                // The five values are combined with bitwise OR, so the lookup uses their joint
                // flag value, not any one of them.
                sb.Append($"{en2dict.First(EmailEventType.EventsFound | EmailEventType.OptionalAnalyticsFound | EmailEventType.AnonymousAnalyticsFound | EmailEventType.LicenceExceededKnown | EmailEventType.NetworkViolationKnown)};");
            }
            if(emailevents.Contains(EmailEventType.EventsFound))
            {
                // Each chosen event adds its own entry followed by ';', so a list with two events
                // gives "a;b;".
                sb.Append($"{en2dict.First(EmailEventType.EventsFound)};");
            }
            if(emailevents.Contains(EmailEventType.OptionalAnalyticsFound))
            {
                sb.Append($"{en2dict.First(EmailEventType.OptionalAnalyticsFound)};");
            }
            if(emailevents.Contains(EmailEventType.AnonymousAnalyticsFound))
            {
                sb.Append($"{en2dict.First(EmailEventType.AnonymousAnalyticsFound)};");
            }
            if(emailevents.Contains(EmailEventType.LicenceExceededKnown))
            {
                sb.Append($"{en2dict.First(EmailEventType.LicenceExceededKnown)};");
            }
            if(emailevents.Contains(EmailEventType.NetworkViolationKnown))
            {
                sb.Append($"{en2dict.First(EmailEventType.NetworkViolationKnown)};");
            }
            // Same pattern for the second group: the combined entry comes before the individual
            // LicenceExceeded and NetworkViolation entries.
            if(emailevents.Contains(EmailEventType.LicenceExceeded) || emailevents.Contains(EmailEventType.NetworkViolation))
            {
                sb.Append($"{en2dict.First(EmailEventType.LicenceExceeded | EmailEventType.NetworkViolation)};");
            }
            if(emailevents.Contains(EmailEventType.LicenceExceeded))
            {
                sb.Append($"{en2dict.First(EmailEventType.LicenceExceeded)};");
            }
            if(emailevents.Contains(EmailEventType.NetworkViolation))
            {
                sb.Append($"{en2dict.First(EmailEventType.NetworkViolation)};");
            }
            // The remaining events have no group entry and are written singly, in this fixed
            // order.
            if(emailevents.Contains(EmailEventType.AvDeactivated))
            {
                sb.Append($"{en2dict.First(EmailEventType.AvDeactivated)};");
            }
            if(emailevents.Contains(EmailEventType.ActionRequired))
            {
                sb.Append($"{en2dict.First(EmailEventType.ActionRequired)};");
            }
            if(emailevents.Contains(EmailEventType.AcceptPEAction))
            {
                sb.Append($"{en2dict.First(EmailEventType.AcceptPEAction)};");
            }
            if(emailevents.Contains(EmailEventType.NetworkViolationAuto))
            {
                sb.Append($"{en2dict.First(EmailEventType.NetworkViolationAuto)};");
            }
            // Events not tested above are dropped from the text list even when they are in the
            // stored list.
            res.EmailEvents = sb.ToString();
            return res;
        }
    }
}
