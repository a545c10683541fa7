/*
 * Holds a single removal type for a task, serialized through its private field and read back
 * through the getter.
 */
using System.Runtime.Serialization;
using BranoMex.Interop;

namespace BranoMex.Entities.Tasks
{
	[DataContract]
	public sealed class RemoveAllInfectionsArguments
	{
		/// <summary>
		/// The serializer sets this field directly, so the constructor is not needed to restore it.
		/// </summary>
		[DataMember]
		private readonly InfectionRemoval _removalType;

		public InfectionRemoval RemovalType => _removalType;

		public RemoveAllInfectionsArguments(InfectionRemoval removalType)
		{
			_removalType = removalType;
		}
	}
} 
