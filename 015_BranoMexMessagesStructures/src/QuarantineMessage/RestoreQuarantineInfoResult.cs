/*
 * Holds per-file outcomes of a restore request as QuarantineResult entries; the constructor makes
 * the list empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace BranoMex.Messages.Structures.QuarantineMessage
{
    [Serializable]
    public class RestoreQuarantineInfoResult
    {
        public RestoreQuarantineInfoResult()
        {
            QuarantineItems = new List<QuarantineResult>();
        }

        public List<QuarantineResult> QuarantineItems { get; set; }
    }
}
