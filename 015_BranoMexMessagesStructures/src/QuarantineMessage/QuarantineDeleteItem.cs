/*
 * Names one quarantine file to delete; DeleteQuarantineInfo holds a list of these.
 */
using System;

namespace BranoMex.Messages.Structures.QuarantineMessage
{
    [Serializable]
    public class QuarantineDeleteItem
    {
        public string QuarantineFile { get; set; }
    }
}
