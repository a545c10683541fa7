/*
 * Data-contract record of an infection group; ToString casts the integer Type and Risk to
 * InfectionType7 and Risk so their enum names print.
 */
using System;
using System.Runtime.Serialization;
using BranoMex.Interop;

namespace BranoMex.Entities
{
	[DataContract]
	public sealed class InfectionGroup
	{
		[DataMember]
		public int Type{get; set; }

		[DataMember]
		public int Risk{get; set; }

		[DataMember]
		public string Name{get; set; }

		public override string ToString()
		{
			return string.Format("{0} - {1} - {2}", Name, (InfectionType7)Type, (Risk)Risk);
		}
	}
}
