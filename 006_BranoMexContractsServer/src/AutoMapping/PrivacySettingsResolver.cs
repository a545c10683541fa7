/*
 * Builds the internal privacy settings from the UI settings model by copying six submission and
 * reputation options one to one. In the UI model these sit in the General section, which
 * GeneralSettingsResolver and UpdateSettingsInternalResolver also read for their own values.
 */
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.UI;
using AutoMapper;

namespace BranoMex.Contracts.Server.AutoMapping
{
    public class PrivacySettingsResolver : IValueResolver<SettingsDataEntryUI, SettingsDataEntryInternal, PrivacySettings>
    {
        public PrivacySettings Resolve(SettingsDataEntryUI source, SettingsDataEntryInternal destination, PrivacySettings destMember, ResolutionContext context)
        {
            return new PrivacySettings
            {
                SubmitCrashReports = source.General.SubmitCrashReports,
                SubmitDetectedMalware = source.General.SubmitDetectedMalware,
                SubmitHostRules = source.General.SubmitHostRules,
                LookupReputation = source.General.LookupReputation,
                AllowProgramGoodReputation = source.General.AllowProgramGoodReputation,
                QuarantineProgramBadReputation = source.General.QuarantineProgramBadReputation,
            };
        }
    }
}
