/*
 * Builds the internal update settings from an EAMSettingsInfo, which keeps them in two sections:
 * the schedule values come from AutomaticUpdates, and the feed, game-mode and proxy values come
 * from UpdateSet. UpdateSettingsInternalResolver fills the same type from the UI model.
 * UpdateSettingsResolver maps it back to EAMSettingsInfo without the schedule values.
 */
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.UI;
using BranoMex.Messages.Structures;
using AutoMapper;

namespace BranoMex.Contracts.Server.AutoMapping
{
    public class UpdateSettings2Resolver : IValueResolver<EAMSettingsInfo, SettingsDataEntryInternal, UpdateSettingsInternal>
    {        
        /// <summary>
        /// The internal type joins what the source keeps apart. The seven schedule values (enable
        /// flag, run-at type and time, interval hour, minute, start and end) come from
        /// AutomaticUpdates, and the other fourteen come from UpdateSet.
        /// </summary>
        public UpdateSettingsInternal Resolve(EAMSettingsInfo source, SettingsDataEntryInternal destination, UpdateSettingsInternal destMember, ResolutionContext context)
        {            
            return new UpdateSettingsInternal
            {
                EnableAutomaticUpdates = source.AutomaticUpdates.EnableAutomaticUpdates,
                RunAtType = source.AutomaticUpdates.RunAtType,
                RunAtTime = source.AutomaticUpdates.RunAtTime,
                IntervalHour = source.AutomaticUpdates.IntervalHour,
                IntervalMin = source.AutomaticUpdates.IntervalMin,
                IntervalStart = source.AutomaticUpdates.IntervalStart,
                IntervalEnd = source.AutomaticUpdates.IntervalEnd,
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
