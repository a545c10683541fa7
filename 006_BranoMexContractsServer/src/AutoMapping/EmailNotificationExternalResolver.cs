/*
 * Converts the internal email notification settings to their external form. The SMTP fields are
 * copied as they are, and the EmailEventsList of enum values is flattened into one string, where
 * each entry is the text EnumToDictionaryConverter gives for an event, followed by a semicolon.
 * Events in the Surf Protection and File Guard families are preceded by one extra entry for the OR
 * of their whole family. EmailNotificationInternalResolver parses that string back.
 */
using BranoMex.Common;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Messages.Structures;
using AutoMapper;
using System.Text;

namespace BranoMex.Contracts.Server.AutoMapping
{
    public class EmailNotificationExternalResolver : IValueResolver<SettingsDataEntryInternal, EAMSettingsInfo, EmailNotificationExternal>
    {
        /// <summary>
        /// A null Enotification on source throws before any copying.
        /// </summary>
        public EmailNotificationExternal Resolve(SettingsDataEntryInternal source, EAMSettingsInfo destination, EmailNotificationExternal destMember, ResolutionContext context)
        {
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
            // Events are appended in the fixed order of the checks below, not the order of the
            // list, and each appears at most once however often the list repeats it.
            var sb = new StringBuilder();

            var emailevents = source.Enotification.EmailEventsList;
            // With no list, EmailEvents is never assigned; an empty list instead gives an empty
            // string.
            if (emailevents == null)
            {
                return res;
            }
            var en2dict = new EnumToDictionaryConverter<EmailEventType>();   // used to get the right deliminater from the enum
            // If any Surf Protection event is set, the text for the combined value of all five
            // goes first as a family entry, followed by one entry per event present.
            if(emailevents.Contains(EmailEventType.SurfProtectionMalwareHosts) || emailevents.Contains(EmailEventType.SurfProtectionPhishingHosts) || emailevents.Contains(EmailEventType.SurfProtectionPupHosts) ||
                emailevents.Contains(EmailEventType.SurfProtectionPrivacyRisks) || emailevents.Contains(EmailEventType.SurfProtectionUserOwnRisks))
            {
                sb.Append($"{en2dict.First(EmailEventType.SurfProtectionMalwareHosts | EmailEventType.SurfProtectionPhishingHosts | EmailEventType.SurfProtectionPupHosts | EmailEventType.SurfProtectionPrivacyRisks | EmailEventType.SurfProtectionUserOwnRisks)};");
            }
            if(emailevents.Contains(EmailEventType.SurfProtectionMalwareHosts))
            {
                sb.Append($"{en2dict.First(EmailEventType.SurfProtectionMalwareHosts)};");
            }
            if(emailevents.Contains(EmailEventType.SurfProtectionPhishingHosts))
            {
                sb.Append($"{en2dict.First(EmailEventType.SurfProtectionPhishingHosts)};");
            }
            if(emailevents.Contains(EmailEventType.SurfProtectionPupHosts))
            {
                sb.Append($"{en2dict.First(EmailEventType.SurfProtectionPupHosts)};");
            }
            if(emailevents.Contains(EmailEventType.SurfProtectionPrivacyRisks))
            {
                sb.Append($"{en2dict.First(EmailEventType.SurfProtectionPrivacyRisks)};");
            }
            if(emailevents.Contains(EmailEventType.SurfProtectionUserOwnRisks))
            {
                sb.Append($"{en2dict.First(EmailEventType.SurfProtectionUserOwnRisks)};");
            }
            // Same family entry for File Guard. Example: a list of FileGuardPupDetections and
            // FinishedScan gives the combined File Guard text, then the FileGuardPupDetections
            // text, then the FinishedScan text, each ending in a semicolon.
            if(emailevents.Contains(EmailEventType.FileGuardMalwareDetections) || emailevents.Contains(EmailEventType.FileGuardPupDetections))
            {
                sb.Append($"{en2dict.First(EmailEventType.FileGuardMalwareDetections | EmailEventType.FileGuardPupDetections)};");
            }
            if(emailevents.Contains(EmailEventType.FileGuardMalwareDetections))
            {
                sb.Append($"{en2dict.First(EmailEventType.FileGuardMalwareDetections)};");
            }
            if(emailevents.Contains(EmailEventType.FileGuardPupDetections))
            {
                sb.Append($"{en2dict.First(EmailEventType.FileGuardPupDetections)};");
            }
            // The remaining events have no family entry.
            if(emailevents.Contains(EmailEventType.BehaviorBlocker))
            {
                sb.Append($"{en2dict.First(EmailEventType.BehaviorBlocker)};");
            }
            if(emailevents.Contains(EmailEventType.AntiRansomware))
            {
                sb.Append($"{en2dict.First(EmailEventType.AntiRansomware)};");
            }
            if(emailevents.Contains(EmailEventType.FinishedScan))
            {
                sb.Append($"{en2dict.First(EmailEventType.FinishedScan)};");
            }
            if(emailevents.Contains(EmailEventType.ComputerRestartRequired))
            {
                sb.Append($"{en2dict.First(EmailEventType.ComputerRestartRequired)};");
            }
            // The string keeps its trailing semicolon.
            res.EmailEvents = sb.ToString();
            return res;
        }
    }
}
