/*
 * Holds three on/off flags for FileGuard, SurfProtection and BehaviorBlocker; CommunicationMessage
 * lists this type for XML writing.
 */
using System;

namespace BranoMex.Messages.Structures.QuickCommandMessage
{
    [Serializable]
    public class EnableComponentParameters
    {
        public bool FileGuard { get; set; }
        public bool SurfProtection { get; set; }
        public bool BehaviorBlocker { get; set; }
    }

}
