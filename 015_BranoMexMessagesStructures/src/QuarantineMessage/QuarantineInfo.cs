/*
 * Lists quarantine contents. Each QuarantineItem gives the quarantine and original file names, the
 * detection name, its Risk, the time it was found and the Submitted time; the list starts empty.
 */
using System;
using System.Collections.Generic;
using BranoMex.Interop;

namespace BranoMex.Messages.Structures.QuarantineMessage
{
    [Serializable]
    public class QuarantineInfo
    {
        public QuarantineInfo()
        {
            QuarantineItems = new List<QuarantineItem>();
        }

        public List<QuarantineItem> QuarantineItems { get; set; }
    }

    [Serializable]
    public class QuarantineItem
    {
        public string QuarantineFile { get; set; }
        public string OriginalFile { get; set; }
        public string Detection { get; set; }
        public Risk Risk { get; set; }
        /// <summary>
        /// Both DateTime members stay DateTime.MinValue when unset, and they are still written to
        /// the XML.
        /// </summary>
        public DateTime FoundTime { get; set; }
        public DateTime Submitted { get; set; }
    }
}
