/*
 * Maps the internal update settings to the external form carried in an EAMSettingsInfo, copying
 * fourteen feed, game-mode and proxy values one to one. The seven schedule values of the internal
 * model are not part of this result. UpdateSettings2Resolver reads them back from the
 * AutomaticUpdates section, which this resolver does not fill.
 */
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Messages.Structures;
using AutoMapper;

namespace BranoMex.Contracts.Server.AutoMapping
{
    public class UpdateSettingsResolver : IValueResolver<SettingsDataEntryInternal, EAMSettingsInfo, UpdateSettingsExternal>
    {
        public UpdateSettingsExternal Resolve(SettingsDataEntryInternal source, EAMSettingsInfo destination, UpdateSettingsExternal destMember, ResolutionContext context)
        {
            return new UpdateSettingsExternal
            {
                UpdateFeedType = source.UpdateSet.UpdateFeedType,
                DisableUpdateGameMode = source.UpdateSet.DisableUpdateGameMode,
                UseProxy = source.UpdateSet.UseProxy,
                Authentication = source.UpdateSet.Authentication,
                Server = source.UpdateSet.Server,
                Port = source.UpdateSet.Port,
                Username = source.UpdateSet.Username,
                Password = source.UpdateSet.Password,
                UseUserProxy = source.UpdateSet.UseUserProxy,
                ProxyAuthRequired = source.UpdateSet.ProxyAuthRequired,
                ProxyServer = source.UpdateSet.ProxyServer,
                ProxyPort = source.UpdateSet.ProxyPort,
                ProxyUsername = source.UpdateSet.ProxyUsername,
                ProxyPassword = source.UpdateSet.ProxyPassword,
            };
        }
    }
}
