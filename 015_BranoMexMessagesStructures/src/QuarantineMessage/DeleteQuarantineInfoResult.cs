/*
 * Holds one QuarantineResult per file, each pairing a QuarantineFile with an int code; the list
 * starts empty, not null.
 */
using System;
using System.Collections.Generic;

namespace BranoMex.Messages.Structures.QuarantineMessage
{
    [Serializable]
    public class DeleteQuarantineInfoResult
    {
        public DeleteQuarantineInfoResult()
        {
            QuarantineItems = new List<QuarantineResult>();
        }

        public List<QuarantineResult> QuarantineItems { get; set; }
    }
}
