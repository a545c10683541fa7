/*
 * Serializable wrapper around a single string Value, with no logic or validation.
 */
using System;

namespace BranoMex.Messages.Structures.AdditionalInfo
{
    [Serializable]
    public class PlainAdditionalValueInfo
    {
        public string Value { get; set; }
    }
}
