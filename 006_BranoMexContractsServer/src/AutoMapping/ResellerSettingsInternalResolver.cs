/*
 * Maps the reseller branding options of an EAMSettingsInfo into the internal settings model, the
 * reverse of ResellerSettingsExternalResolver, copying the same eleven values one to one.
 */
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Messages.Structures;
using AutoMapper;

namespace BranoMex.Contracts.Server.AutoMapping
{

    public class ResellerSettingsInternalResolver : IValueResolver<EAMSettingsInfo, SettingsDataEntryInternal, ResellerSettingsInternal>
    {                
        /// <summary>
        /// Builds a new object on each call from source.ResellerSettings alone and ignores
        /// destMember, so values already on the destination are not kept. An added reseller option
        /// must appear here and in ResellerSettingsExternalResolver to survive both directions.
        /// </summary>
        public ResellerSettingsInternal Resolve(EAMSettingsInfo source, SettingsDataEntryInternal destination,  ResellerSettingsInternal destMember, ResolutionContext context)
        {
            return new ResellerSettingsInternal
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
