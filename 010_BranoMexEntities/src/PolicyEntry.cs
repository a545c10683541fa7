/*
 * Serializable policy rule identified by the pair RuleTypeId and RuleId; the rule and type names
 * and the nullable Allowed flag are carried with it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BranoMex.Entities
{
	[DataContract]
	public sealed class PolicyEntry
	{
		public override string ToString()
		{
			// A null Allowed prints as an empty string, and true prints as TRUE.
			return string.Format("{0} = {1}", FullName, Allowed.ToString().ToUpper());
		}

		/// <summary>
		/// Orders by RuleTypeId and then by RuleId, which fits List&lt;PolicyEntry&gt;.Sort as a
		/// Comparison.
		/// </summary>
		public static int Compare(PolicyEntry x, PolicyEntry y)
		{
			int result = x.RuleTypeId.CompareTo(y.RuleTypeId);
			return result != 0 ? result : x.RuleId.CompareTo(y.RuleId);
		}

		private long SortKey
		{
			get
			{
				// Type is shifted 8 bits, e.g. type 2, id 5 gives 517; ids of 256 or more overlap
				// the type bits, so Compare orders on type and id directly.
				return RuleTypeId << 8 | RuleId;
			}
		}

		private static readonly InnerFullComparer InnerFullComparerInstance = new InnerFullComparer();

		public static IEqualityComparer<PolicyEntry> FullComparer
		{
			get
			{
				return InnerFullComparerInstance;
			}
		}

		private sealed class InnerFullComparer : IEqualityComparer<PolicyEntry>
		{
			/// <summary>
			/// Names and Allowed are ignored, so entries with the same ids but different Allowed
			/// values are equal.
			/// </summary>
			public bool Equals(PolicyEntry x, PolicyEntry y)
			{
				var isEqual = x.RuleId == y.RuleId
				              && x.RuleTypeId == y.RuleTypeId;
				return isEqual;
			}

			public int GetHashCode(PolicyEntry obj)
			{
				// Both longs are cut to int before combining, and entries that Equals finds equal
				// always get the same hash.
				int hashCode = (int)obj.RuleId | ((int)obj.RuleTypeId << 8);
				return hashCode;
			}
		}

		[DataMember]
		public long RuleId { get; set; }

		[DataMember]
		public string RuleName { get; set; }

		[DataMember]
		public long RuleTypeId { get; set; }

		[DataMember]
		public string RuleTypeName { get; set; }

		public string FullName
		{
			get { return string.Format("{0}.{1}", RuleTypeName, RuleName); }
		}

		[DataMember]
		public bool? Allowed { get; set; }
	}
}
