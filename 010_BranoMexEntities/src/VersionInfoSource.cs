/*
 * Data contract whose only member is a Url string.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities
{
	[DataContract]
	public sealed class VersionInfoSource
	{
		[DataMember]
		public string Url { get; set; }
	}
}
