/*
 * Pairs a user name with an int permission value, as a payload known to both AdditionalInfo and
 * LogInfo.
 */
using System;

namespace BranoMex.Messages.Structures.AdditionalInfo
{
    [Serializable]
    public class PermissionInfo
    {
        public string UserName { get; set; }
        public int Value { get; set; }
    }
}
