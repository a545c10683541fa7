/*
 * Data contract that bundles a framework version string, per-database info keyed by DbName, and
 * version details.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BranoMex.Entities
{
	[DataContract]
	public sealed class SystemInfo
	{
		[DataMember]
		public string FrameworkVersion { get; set; }
		[DataMember]
		public Dictionary<DbName, DbInfo> Databases { get; set; }
		[DataMember]
		public VersionInfo VersionInfo { get; set; }
	}
}
