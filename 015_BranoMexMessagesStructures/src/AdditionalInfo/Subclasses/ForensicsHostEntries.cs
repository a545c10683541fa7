/*
 * Serializable wrapper holding one ForensicsSurfHost, which stays null until assigned.
 */
using System;

namespace BranoMex.Messages.Structures.AdditionalInfo.Subclasses
{
    [Serializable]
    public class ForensicsHostEntries
    {
        public ForensicsSurfHost SurfHost { get; set; }
    }
}
