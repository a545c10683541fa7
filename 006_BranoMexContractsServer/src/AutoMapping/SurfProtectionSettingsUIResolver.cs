/*
 * Maps surf-protection settings from the internal model back to the UI model, mirroring
 * SurfProtectionSettingsResolver with the same four values. Adding a surf-protection setting means
 * changing both resolvers.
 */
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.UI;
using AutoMapper;

namespace BranoMex.Contracts.Server.AutoMapping
{
    public class SurfProtectionSettingsUIResolver : IValueResolver<SettingsDataEntryInternal, SettingsDataEntryUI, SurfProtectionSettingsUI>
    {
        public SurfProtectionSettingsUI Resolve(SettingsDataEntryInternal source, SettingsDataEntryUI destination, SurfProtectionSettingsUI destMember, ResolutionContext context)
        {
            return new SurfProtectionSettingsUI
            {
                SurfProtectionActive = source.SurfProtection.SurfProtectionActive,
                HostEntries = source.SurfProtection.HostEntries,
                MalwareHosts = source.SurfProtection.MalwareHosts,
                PupHosts = source.SurfProtection.PupHosts,
            };
        }
    }
}
