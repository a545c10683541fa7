/*
 * Data-contract totals of users, user groups, computers and computer groups, each held as an
 * unsigned integer.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities
{
	[DataContract]
	public sealed class ManagementInfo
	{
		[DataMember]
		public uint UserCount { get; set; }

		[DataMember]
		public uint UserGroupCount { get; set; }

		[DataMember]
		public uint ComputerCount { get; set; }

		[DataMember]
		public uint ComputerGroupCount { get; set; }
	}
}
