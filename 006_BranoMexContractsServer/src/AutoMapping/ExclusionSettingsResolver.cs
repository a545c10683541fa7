/*
 * Splits the single file-guard white list of an EAMSettingsInfo into the two exclusion lists of
 * the internal settings model, as an AutoMapper value resolver. Resolve walks the list once and
 * routes each entry by its permission flags. Each entry goes as a fresh copy with fixed
 * permissions into the scanning list, the monitoring list, both or neither. A null white list
 * yields null for both lists rather than empty ones, and FileGuardSettingsResolver turns that back
 * into a null white list.
 */
using System;
using System.Collections.Generic;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.UI;
using BranoMex.Messages.Structures;
using AutoMapper;

namespace BranoMex.Contracts.Server.AutoMapping
{
    public class ExclusionSettingsResolver : IValueResolver<EAMSettingsInfo, SettingsDataEntryInternal, ExclusionSettings>        
    {    
        /// <summary>
        /// Copies only Guid, EntryType and EntryValue and leaves Permissions for the caller to set.
        /// Each target list thus gets its own new object, and setting one copy's flags leaves the
        /// other copy and the source entry as they were.
        /// </summary>
        private static WhiteEntry CreateWhiteEntry(WhiteEntry whiteEntry)
        {
            return new WhiteEntry
            {
                Guid = whiteEntry.Guid,
                EntryType = whiteEntry.EntryType,
                EntryValue = whiteEntry.EntryValue,
            };
        }

        public ExclusionSettings Resolve(EAMSettingsInfo source, SettingsDataEntryInternal destination, ExclusionSettings destMember, ResolutionContext context)
        {
            // Both lists start empty, so a non-null white list with no matching entries gives
            // empty lists, not null.
            var exclusionSettings = new ExclusionSettings
            {
                ExcludeMonitoringList = new List<WhiteEntry>(),
                ExcludeScanningList = new List<WhiteEntry>()
            };

            if (source.FileGuard.WhiteList == null)  
            {
                exclusionSettings.ExcludeMonitoringList = null;
                exclusionSettings.ExcludeScanningList = null;
                return exclusionSettings;
            }

            foreach (var whiteEntry in source.FileGuard.WhiteList)
            {
                // Example: an entry with Scanner | BehaviorBlocker lands in both lists, with
                // Scanner alone here and FileGuard | BehaviorBlocker below. An entry carrying none
                // of the three flags is dropped.
                if (whiteEntry.Permissions.HasFlag(WhiteEntryPermissionType.Scanner))
                {
                    var newEntry = CreateWhiteEntry(whiteEntry);                    
                    newEntry.Permissions = WhiteEntryPermissionType.Scanner;
                    exclusionSettings.ExcludeScanningList.Add(newEntry);
                }
                if (whiteEntry.Permissions.HasFlag(WhiteEntryPermissionType.FileGuard)
                    || whiteEntry.Permissions.HasFlag(WhiteEntryPermissionType.BehaviorBlocker))
                {
                    var newEntry = CreateWhiteEntry(whiteEntry);                    
                    // Either flag on the source grants both on the monitoring copy, so an entry
                    // with only FileGuard comes back from FileGuardSettingsResolver with
                    // BehaviorBlocker as well.
                    newEntry.Permissions = WhiteEntryPermissionType.FileGuard | WhiteEntryPermissionType.BehaviorBlocker;
                    // Monitoring exclusions store File entries as file paths (WhiteEntryType.File).
                    if (whiteEntry.EntryType == WhiteEntryType.File)
                    {
                        newEntry.EntryType = WhiteEntryType.File;
                    }
                    exclusionSettings.ExcludeMonitoringList.Add(newEntry);
                }
            }

            return exclusionSettings;
        }
    }
}
