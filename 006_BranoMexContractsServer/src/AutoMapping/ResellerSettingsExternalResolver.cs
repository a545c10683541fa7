/*
 * Maps the reseller branding options of the internal settings model to the external form carried
 * in an EAMSettingsInfo, copying eleven values one to one. ResellerSettingsInternalResolver does
 * the reverse with the same eleven names. A setting added to one resolver must be added to the
 * other, or it is lost on a round trip.
 */
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Entities.Communication.ComputerSettings.UI;
using BranoMex.Messages.Structures;
using AutoMapper;

namespace BranoMex.Contracts.Server.AutoMapping
{
    public class ResellerSettingsExternalResolver : IValueResolver<SettingsDataEntryInternal, EAMSettingsInfo, ResellerSettingsExternal>
    {
        /// <summary>
        /// Reads only source.ResellerSettings and never consults destination or destMember, so
        /// reseller values already on the target are replaced by the new object, not merged.
        /// </summary>
        public ResellerSettingsExternal Resolve(SettingsDataEntryInternal source, EAMSettingsInfo destination, ResellerSettingsExternal destMember, ResolutionContext context)
        {
            return new ResellerSettingsExternal
            {
                DisableLicenseExpiration = source.ResellerSettings.DisableLicenseExpiration,
                HideReferralRewards = source.ResellerSettings.HideReferralRewards,
                HideLicenseKey = source.ResellerSettings.HideLicenseKey,
                DisablePurchase = source.ResellerSettings.DisablePurchase,
                AlternativePurchaseMessage = source.ResellerSettings.AlternativePurchaseMessage,
                AlternativePurchaseUrl = source.ResellerSettings.AlternativePurchaseUrl,
                HideNewsArea = source.ResellerSettings.HideNewsArea,
                AlternativeNewsMessage = source.ResellerSettings.AlternativeNewsMessage,
                AlternativeNewsUrl = source.ResellerSettings.AlternativeNewsUrl,
                HideEEKMaker = source.ResellerSettings.HideEEKMaker,
                HideCloudManagement = source.ResellerSettings.HideCloudManagement
            };
        }
    }
}
