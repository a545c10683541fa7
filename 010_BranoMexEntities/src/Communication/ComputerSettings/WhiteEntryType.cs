/*
 * Defines a whitelist entry's kind (File, Folder or Process) and a permission flag set. The
 * permission bits combine, e.g. Scanner | FileGuard = 1 | 2 = 3, and None 0 means no bits are set.
 */
using System;
using BranoMex.Localization;

// ReSharper disable once CheckNamespace

namespace BranoMex.Entities.Communication.ComputerSettings
{
    [Flags]
    public enum WhiteEntryPermissionType
    {
        None = 0,
        Scanner = 1 << 0,
        FileGuard = 1 << 1,
        BehaviorBlocker = 1 << 2,
        AutoCopyFiles = 1 << 3,
        TrustedParent = 1 << 4,
    }
    public enum WhiteEntryType
    {
        File,
        Folder,
        Process,
    }

}
