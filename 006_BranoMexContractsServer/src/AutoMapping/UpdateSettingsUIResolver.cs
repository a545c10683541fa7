/*
 * Maps the internal update settings back to the UI model's update section, copying the seven
 * schedule values plus the feed type and game-mode flag. The proxy values are not set here. This
 * matches UpdateSettingsInternalResolver, which reads them from the UI model's General section
 * rather than its update section.
 */
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.UI;
using AutoMapper;

namespace BranoMex.Contracts.Server.AutoMapping
{
    public class UpdateSettingsUIResolver : IValueResolver<SettingsDataEntryInternal, SettingsDataEntryUI, UpdateSettingsUI>
    {
        public UpdateSettingsUI Resolve(SettingsDataEntryInternal source, SettingsDataEntryUI destination, UpdateSettingsUI destMember, ResolutionContext context)
        {
            return new UpdateSettingsUI
            {
                EnableAutomaticUpdates = source.UpdateSet.EnableAutomaticUpdates,
                RunAtType = source.UpdateSet.RunAtType,
                RunAtTime = source.UpdateSet.RunAtTime,
                IntervalHour = source.UpdateSet.IntervalHour,
                IntervalMin = source.UpdateSet.IntervalMin,
                IntervalStart = source.UpdateSet.IntervalStart,
                IntervalEnd = source.UpdateSet.IntervalEnd,
                UpdateFeedType = source.UpdateSet.UpdateFeedType,
                DisableUpdateGameMode = source.UpdateSet.DisableUpdateGameMode
            };
        }
    }
}
