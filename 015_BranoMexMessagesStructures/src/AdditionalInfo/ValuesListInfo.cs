/*
 * Serializable wrapper around one string Value; despite the name, it holds no list.
 */
using System;

namespace BranoMex.Messages.Structures.AdditionalInfo
{
    [Serializable]
    public class ValuesListInfo
    {
        public string Value { get; set; }
    }
}
