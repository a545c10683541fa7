/*
 * Pairs a quarantine file name with an int result code; the delete, restore and false-detection
 * result lists all use it.
 */
using System;

namespace BranoMex.Messages.Structures.QuarantineMessage
{
    [Serializable]
    public class QuarantineResult
    {
        public string QuarantineFile { get; set; }
        public int Result { get; set; }
    }
}
