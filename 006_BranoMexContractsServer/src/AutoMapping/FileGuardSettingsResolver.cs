/*
 * Rebuilds the file-guard section of an EAMSettingsInfo from the internal settings model,
 * reversing ExclusionSettingsResolver. The monitoring exclusions become the white list, and each
 * scanning exclusion is merged into it by value. Entries whose values match, ignoring case, become
 * one entry with their permission flags combined, so a path excluded from both scanning and
 * monitoring appears once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Entities.Communication.ComputerSettings.UI;
using BranoMex.Messages.Structures;
using AutoMapper;

namespace BranoMex.Contracts.Server.AutoMapping
{    
    public class FileGuardSettingsResolver : IValueResolver<SettingsDataEntryInternal, EAMSettingsInfo, FileGuardSettings>
    {                 
        public FileGuardSettings Resolve(SettingsDataEntryInternal source, EAMSettingsInfo destination,   FileGuardSettings destMember, ResolutionContext context)
        {
            var fileGuardSettings = new FileGuardSettings
            {
                FileGuardActive = source.FileGuard.FileGuardActive,
                ScanProtectionType = source.FileGuard.ScanProtectionType,
                AlertActionsType = source.FileGuard.AlertActionsType,
                Pup = source.FileGuard.Pup,
                OnlyScanFilesSpecificExt = source.FileGuard.OnlyScanFilesSpecificExt,
                ScanFilesSpecificExt = source.FileGuard.ScanFilesSpecificExt,
                WhiteList = source.ExclusionSettings.ExcludeMonitoringList,
            };

            // With no scanning list, the white list is the monitoring list as given, null
            // included.
            if (source.ExclusionSettings.ExcludeScanningList == null)
            {
                return fileGuardSettings;
            }

            // A null monitoring list with a non-null scanning list still yields a list, holding
            // only the scanning entries.
            if (fileGuardSettings.WhiteList == null)
            {
                fileGuardSettings.WhiteList = new List<WhiteEntry>();
            }

            foreach (var whiteEntry in source.ExclusionSettings.ExcludeScanningList)
            {
                // Example: a monitoring entry "C:\Tools" with FileGuard | BehaviorBlocker and a
                // scanning entry "c:\tools" with Scanner match here, leaving one entry with all
                // three flags. EntryType is not compared, and a scanning entry added earlier in
                // this loop can absorb a later duplicate.
                var exclusionMonitoring =
                    fileGuardSettings.WhiteList.FirstOrDefault(entry => entry.EntryValue.Equals(whiteEntry.EntryValue, StringComparison.InvariantCultureIgnoreCase));
                if (exclusionMonitoring != null)
                {
                    exclusionMonitoring.Permissions = exclusionMonitoring.Permissions | whiteEntry.Permissions;
                    continue;
                }
                    
                fileGuardSettings.WhiteList.Add(whiteEntry);
            }

            return fileGuardSettings;
        }
    }
}
