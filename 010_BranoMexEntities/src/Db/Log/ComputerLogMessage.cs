/*
 * Maps one log line reported for a computer to the ComputerLogMessages table and serializes it as
 * a data contract. Identity is the database-generated MessageId, which GetId returns and which the
 * shared comparer uses both for equality and for ordering.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BranoMex.Log;
using BLToolkit.DataAccess;

namespace BranoMex.Entities.Db.Log
{
    [DataContract]
    [TableName("ComputerLogMessages")]
    public sealed class ComputerLogMessage : LogEntity
    {
        /// <summary>
        /// The inherited id accessor is answered with the identity key.
        /// </summary>
        public override long GetId()
        {
            return MessageId;
        }

        [DataMember]
        [PrimaryKey, Identity, NonUpdatable]
        public long MessageId { get; set; }

        [DataMember]
        public long ComputerId { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public DateTime Time { get; set; }

        [DataMember]
        public LogEntryType LogType { get; set; }

        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public string Details { get; set; }

        /// <summary>
        /// Both fields hold separate instances of the same nested class, so equality and sort order
        /// agree on MessageId alone.
        /// </summary>
        public static readonly IEqualityComparer<ComputerLogMessage> EqualityComparer = new ComputerLogMessageEqualityComparer();
        public static readonly IComparer<ComputerLogMessage> Comparer = new ComputerLogMessageEqualityComparer();

        private sealed class ComputerLogMessageEqualityComparer : IEqualityComparer<ComputerLogMessage>, IComparer<ComputerLogMessage>
        {
            public bool Equals(ComputerLogMessage x, ComputerLogMessage y)
            {
                // The same reference, including two nulls, counts as equal before any null check.
                if (ReferenceEquals(x, y)) return true;
                if (x == null || y == null) return false;

                return x.MessageId == y.MessageId;
            }

            public int GetHashCode(ComputerLogMessage obj)
            {
                // A null message hashes to -1 instead of throwing.
                return obj == null ? -1 : obj.MessageId.GetHashCode();
            }

            public int Compare(ComputerLogMessage x, ComputerLogMessage y)
            {
                // Unlike Equals, this reads both arguments directly, so both must be non-null; ids
                // 5 and 9 give a negative result, sorting ascending by id.
                return x.MessageId.CompareTo(y.MessageId);
            }
        }
    }
}
