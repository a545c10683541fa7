/*
 * Carries a single int result for a rescan, with no per-file entries.
 */
using System;

namespace BranoMex.Messages.Structures.QuarantineMessage
{
    [Serializable]
    public class RescanQuarantineInfoResult
    {
        public int Result { get; set; }
    }
}
