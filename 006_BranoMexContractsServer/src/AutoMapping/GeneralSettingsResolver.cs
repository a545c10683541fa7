/*
 * Builds the internal general settings from the UI settings model by copying eight values one to
 * one from its General section. PrivacySettingsResolver and UpdateSettingsInternalResolver read
 * other values from that same section. A new general setting has to be added to this initializer,
 * or it is not carried into the internal model.
 */
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.UI;
using AutoMapper;

namespace BranoMex.Contracts.Server.AutoMapping
{   
    public class GeneralSettingsResolver : IValueResolver<SettingsDataEntryUI, SettingsDataEntryInternal, GeneralSettings>
    {
        public GeneralSettings Resolve(SettingsDataEntryUI source, SettingsDataEntryInternal destination, GeneralSettings destMember, ResolutionContext context)
        {
            return new GeneralSettings
            {
                EnableRealTime = source.General.EnableRealTime,
                EnableCaptchaProtection = source.General.EnableCaptchaProtection,
                ActiveSelfProtection = source.General.ActiveSelfProtection,
                ActiveExplorerIntegration =  source.General.ActiveExplorerIntegration,
                ActiveWSCIntegration = source.General.ActiveWSCIntegration,
                QuarantianeRescanType = source.General.QuarantianeRescanType,
                ActiveMemoryUsage = source.General.ActiveMemoryUsage,
                Language = source.General.Language,
            };
        }
    }
}
