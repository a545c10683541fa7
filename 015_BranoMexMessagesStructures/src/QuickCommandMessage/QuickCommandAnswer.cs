/*
 * Answers a quick command with the server job id, the command type and an int result code.
 */
using System;

namespace BranoMex.Messages.Structures.QuickCommandMessage
{
    [Serializable]
    public class QuickCommandAnswer
    {
        public long ServerJobId { get; set; }
        public QuickCommandType CommandType { get; set; }

        public int Result { get; set; }
    }
}
