/*
 * Two-value category enum, General (0) and License (1), without XmlEnum, so XmlSerializer writes
 * the member names.
 */
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures.InfoMessage
{
    public enum CategoryType
    {
        General,
        License
    }
}
