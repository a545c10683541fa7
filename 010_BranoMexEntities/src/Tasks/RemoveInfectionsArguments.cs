/*
 * Bundles a list of infections with a removal type as task arguments. The data-contract fields are
 * restored by the serializer, and the getters return them unchanged.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using BranoMex.Entities.Db.System;
using BranoMex.Interop;

namespace BranoMex.Entities.Tasks
{
	[DataContract]
	public sealed class RemoveInfectionsArguments
	{
		[DataMember]
		private readonly List<Infection> _infections;
		[DataMember]
		private readonly InfectionRemoval _removalType;

		public List<Infection> Infections => _infections;
		public InfectionRemoval RemovalType => _removalType;

		public RemoveInfectionsArguments(List<Infection> infections, InfectionRemoval removalType)
		{
			// Stored without copying or a null check, so the caller's list is shared with this
			// object.
			_infections = infections;
			_removalType = removalType;
		}
	}
} 
