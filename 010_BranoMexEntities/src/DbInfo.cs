/*
 * Serializable data contract carrying a database's DbName and its version string.
 */
using System;
using System.Runtime.Serialization;

namespace BranoMex.Entities
{
	[Serializable]
	[DataContract]
	public sealed class DbInfo
	{
		[DataMember]
		public DbName DbName { get; set; }

		[DataMember]
		public string Version { get; set; }

		public DbInfo()
		{
		}
	}
}
