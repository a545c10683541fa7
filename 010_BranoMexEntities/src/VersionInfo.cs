/*
 * Data contract that pairs an assembly Version with a DateTime.
 */
using System;
using System.Runtime.Serialization;

namespace BranoMex.Entities
{
	[DataContract]
	public sealed class VersionInfo
	{
		[DataMember]
		public Version AssemblyVersion { get; set; }
		[DataMember]
		public DateTime AssemblyDate { get; set; }
	}
}
