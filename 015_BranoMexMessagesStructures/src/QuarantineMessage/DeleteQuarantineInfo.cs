/*
 * Lists quarantine files to delete, each identified by its QuarantineFile string;
 * DeleteQuarantineInfoResult has the matching per-file result list.
 */
using System;
using System.Collections.Generic;

namespace BranoMex.Messages.Structures.QuarantineMessage
{
    [Serializable]
    public class DeleteQuarantineInfo
    {
        public DeleteQuarantineInfo()
        {
            QuarantineItems = new List<QuarantineDeleteItem>();
        }

        public List<QuarantineDeleteItem> QuarantineItems { get; set; }
    }
}
