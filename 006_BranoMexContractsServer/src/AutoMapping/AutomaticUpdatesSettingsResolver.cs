/*
 * Builds the external AutomaticUpdatesSettings of an EAMSettingsInfo by copying the seven schedule
 * values from the internal entity's UpdateSet, as registered in AutoMapperService's Entity =>
 * External map.
 */
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Messages.Structures;
using AutoMapper;

namespace BranoMex.Contracts.Server.AutoMapping
{
    public class AutomaticUpdatesSettingsResolver : IValueResolver<SettingsDataEntryInternal, EAMSettingsInfo, AutomaticUpdatesSettings>
    {
        /// <summary>
        /// Ignores destMember and always returns a new object; a null UpdateSet on source throws.
        /// </summary>
        public AutomaticUpdatesSettings Resolve(SettingsDataEntryInternal source, EAMSettingsInfo destination, AutomaticUpdatesSettings destMember, ResolutionContext context)
        {
            var res = new AutomaticUpdatesSettings
            {
                EnableAutomaticUpdates = source.UpdateSet.EnableAutomaticUpdates,
                RunAtType = source.UpdateSet.RunAtType,
                RunAtTime = source.UpdateSet.RunAtTime,
                IntervalHour = source.UpdateSet.IntervalHour,
                IntervalMin = source.UpdateSet.IntervalMin,
                IntervalStart = source.UpdateSet.IntervalStart,
                IntervalEnd = source.UpdateSet.IntervalEnd
            };

            return res;
        }
    }
}
