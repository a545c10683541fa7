/*
 * Carries one AutomaticUpdatesSettings object as an additional-info payload that both
 * AdditionalInfo and LogInfo list for XML writing.
 */
using System;
using BranoMex.Entities.Communication.ComputerSettings;

namespace BranoMex.Messages.Structures.AdditionalInfo
{
    [Serializable]
    public class AutomaticUpdatesInfo
    {
        public AutomaticUpdatesSettings AutomaticUpdates { get; set; }
    }
}
