/*
 * Maps surf-protection settings from the UI model to the internal model by copying the active flag
 * and the three host values. SurfProtectionSettingsUIResolver does the reverse with the same four
 * names.
 */
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.UI;
using AutoMapper;

namespace BranoMex.Contracts.Server.AutoMapping
{
    public class SurfProtectionSettingsResolver : IValueResolver<SettingsDataEntryUI, SettingsDataEntryInternal, SurfProtectionSettings>
    {
        public SurfProtectionSettings Resolve(SettingsDataEntryUI source, SettingsDataEntryInternal destination, SurfProtectionSettings destMember, ResolutionContext context)
        {
            return new SurfProtectionSettings()
            {
                SurfProtectionActive = source.SurfProtection.SurfProtectionActive,
                HostEntries = source.SurfProtection.HostEntries,
                MalwareHosts = source.SurfProtection.MalwareHosts,
                PupHosts = source.SurfProtection.PupHosts,
            };
        }
    }
}
