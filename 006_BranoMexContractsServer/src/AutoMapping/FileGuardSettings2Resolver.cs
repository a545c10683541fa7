/*
 * Builds the file-guard part of the internal settings model from an EAMSettingsInfo by copying six
 * scalar settings from its FileGuard section. The white list is not read here:
 * ExclusionSettingsResolver maps it from the same source into separate exclusion lists.
 */
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Messages.Structures;
using AutoMapper;

namespace BranoMex.Contracts.Server.AutoMapping
{    
    public class FileGuardSettings2Resolver : IValueResolver<EAMSettingsInfo, SettingsDataEntryInternal, FileGuardSettings2>
    {                 
        public FileGuardSettings2 Resolve(EAMSettingsInfo source, SettingsDataEntryInternal destination,   FileGuardSettings2 destMember, ResolutionContext context)
        {
            return new FileGuardSettings2
            {
                FileGuardActive = source.FileGuard.FileGuardActive,
                ScanProtectionType = source.FileGuard.ScanProtectionType,
                AlertActionsType = source.FileGuard.AlertActionsType,
                Pup = source.FileGuard.Pup,
                OnlyScanFilesSpecificExt = source.FileGuard.OnlyScanFilesSpecificExt,
                ScanFilesSpecificExt = source.FileGuard.ScanFilesSpecificExt,
            };
        }
    }
}
