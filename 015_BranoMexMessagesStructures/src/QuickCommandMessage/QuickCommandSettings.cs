/*
 * Describes a quick command for a server job; Parameters is typed object, so its runtime class has
 * to be one the XML serializer knows, such as EnableComponentParameters.
 */
using System;

namespace BranoMex.Messages.Structures.QuickCommandMessage
{
    [Serializable]
    public class QuickCommandSettings
    {
        public long ServerJobId { get; set; }
        public QuickCommandType CommandType { get; set; }
        public object Parameters { get; set; }
    }
}
