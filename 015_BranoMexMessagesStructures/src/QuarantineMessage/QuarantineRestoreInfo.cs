/*
 * Requests restoring quarantined files. Each QuarantineRestoreItem names a quarantine file and
 * carries the IsOverwrite and IsAddExclusions flags, and RestoreQuarantineInfo wraps a list of
 * them that starts empty.
 */
using System;
using System.Collections.Generic;

namespace BranoMex.Messages.Structures.QuarantineMessage
{
    [Serializable]
    public class QuarantineRestoreItem
    {
        public string QuarantineFile { get; set; }
        public bool IsOverwrite { get; set; }
        public bool IsAddExclusions { get; set; }
    }

    [Serializable]
    public class RestoreQuarantineInfo
    {
        public RestoreQuarantineInfo()
        {
            QuarantineItems = new List<QuarantineRestoreItem>();
        }

        public List<QuarantineRestoreItem> QuarantineItems { get; set; }
    }
}
