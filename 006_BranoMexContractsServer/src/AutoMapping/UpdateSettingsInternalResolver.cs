/*
 * Builds the internal update settings from the UI model, which splits them differently from
 * EAMSettingsInfo. The schedule, feed and game-mode values come from UpdateSet, while the proxy
 * and update-server values come from the General section. UpdateSettingsUIResolver maps only the
 * first group back to UpdateSet.
 */
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.UI;
using AutoMapper;

namespace BranoMex.Contracts.Server.AutoMapping
{
    public class UpdateSettingsInternalResolver : IValueResolver<SettingsDataEntryUI, SettingsDataEntryInternal, UpdateSettingsInternal>
    {
        /// <summary>
        /// Reads nine values from source.UpdateSet and twelve from source.General. If the UI moves
        /// a proxy field to another section, the second group here has to follow it.
        /// </summary>
        public UpdateSettingsInternal Resolve(SettingsDataEntryUI source, SettingsDataEntryInternal destination, UpdateSettingsInternal destMember, ResolutionContext context)
        {
            return new UpdateSettingsInternal
            {
                EnableAutomaticUpdates = source.UpdateSet.EnableAutomaticUpdates,
                RunAtType = source.UpdateSet.RunAtType,
                RunAtTime = source.UpdateSet.RunAtTime,
                IntervalHour = source.UpdateSet.IntervalHour,
                IntervalMin = source.UpdateSet.IntervalMin,
                IntervalStart = source.UpdateSet.IntervalStart,
                IntervalEnd = source.UpdateSet.IntervalEnd,
                UpdateFeedType = source.UpdateSet.UpdateFeedType,
                DisableUpdateGameMode = source.UpdateSet.DisableUpdateGameMode,

                UseProxy = source.General.UseProxy,
                Authentication = source.General.Authentication,
                Server = source.General.Server,
                Port = source.General.Port,
                Username = source.General.Username,
                Password = source.General.Password,
                UseUserProxy = source.General.UseUserProxy,
                ProxyAuthRequired = source.General.ProxyAuthRequired,
                ProxyServer = source.General.ProxyServer,
                ProxyPort = source.General.ProxyPort,
                ProxyUsername = source.General.ProxyUsername,
                ProxyPassword = source.General.ProxyPassword,
            };
        }
    }
}
