/*
 * Returns per-file outcomes of a false-detection report as QuarantineResult entries, the same
 * shape the delete and restore results use.
 */
using System;
using System.Collections.Generic;

namespace BranoMex.Messages.Structures.QuarantineMessage
{
    [Serializable]
    public class FalseDetectionQuarantineInfoResult
    {
        public FalseDetectionQuarantineInfoResult()
        {
            QuarantineItems = new List<QuarantineResult>();
        }

        public List<QuarantineResult> QuarantineItems { get; set; }
    }
}
