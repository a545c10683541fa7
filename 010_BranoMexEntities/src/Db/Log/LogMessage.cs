/*
 * Maps a row of the Messages table. MessageId is the identity key and NonUpdatable, so updates
 * leave it unchanged. A nested comparer bases both equality and ordering on MessageId alone, and
 * two shared static instances expose it for hashing and for sorting.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BLToolkit.DataAccess;
using BranoMex.Log;

namespace BranoMex.Entities.Db.Log
{
	[DataContract]
	[TableName (Name = "Messages")]
	public sealed class LogMessage : LogEntity
	{
		public override long GetId ()
		{
			return MessageId;
		}

		[DataMember]
		[PrimaryKey, Identity, NonUpdatable]
		public long MessageId { get; set; }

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

		[DataMember]
		public long? Owner { get; set; }

		[DataMember]
		public long? OwnerTableId { get; set; }

		[DataMember]
		public long? EnterpriseUserId { get; set; }

		private sealed class LogMessageEqualityComparer : IEqualityComparer <LogMessage>, IComparer <LogMessage>
		{
			#region IEqualityComparer <LogMessage> implementation
			/// <summary>
			/// Two messages are equal when they are the same reference or share a MessageId. If
			/// only one of them is null, they are unequal.
			/// </summary>
			public bool Equals (LogMessage x, LogMessage y)
			{
				if (ReferenceEquals (x, y)) return true;

				if ((x == null) || (y == null)) return false;

				return (x.MessageId == y.MessageId);
			}

			public int GetHashCode (LogMessage obj)
			{
				// A null message hashes to -1, so it can sit in a hash set next to real messages.
				return obj == null ? -1 : obj.MessageId.GetHashCode ();
			}
			#endregion

			#region IComparer <LogMessage> implementation
			/// <summary>
			/// Orders by ascending MessageId and reads both arguments directly, so it expects
			/// neither to be null.
			/// </summary>
			int IComparer <LogMessage>.Compare (LogMessage x, LogMessage y)
			{
				return x.MessageId.CompareTo (y.MessageId);
			}
			#endregion
		}

		/// <summary>
		/// These are two separate instances of the same class: one is typed for equality and the
		/// other for ordering.
		/// </summary>
		public static readonly IEqualityComparer <LogMessage> EqualityComparer = new LogMessageEqualityComparer ();
		public static readonly IComparer <LogMessage> Comparer = new LogMessageEqualityComparer ();
	}
}
