/*
 * Abstract data-contract entity that adds a serialized Name and Value pair to Entity.
 */
using System.Runtime.Serialization;
using BranoMex.Entities.Db;

namespace BranoMex.Entities
{
	[DataContract]
	public abstract class DbVersionEntity : Entity
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Value { get; set; }
	}
}
