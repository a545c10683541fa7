/*
 * Pairs a list of infection groups with a removal type for a task. Both private readonly fields
 * are data members, so serialization restores them without the constructor.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using BranoMex.Interop;

namespace BranoMex.Entities.Tasks
{
	[DataContract]
	public sealed class RemoveInfectionGroupsArguments
	{
		[DataMember]
		private readonly List<InfectionGroup> _infectionGroups;
		[DataMember]
		private readonly InfectionRemoval _removalType;

		public List<InfectionGroup> InfectionGroups => _infectionGroups;
		public InfectionRemoval RemovalType => _removalType;

		public RemoveInfectionGroupsArguments(List<InfectionGroup> infectionGroups, InfectionRemoval removalType)
		{
			// The caller's list is kept by reference, so later changes to it show through
			// InfectionGroups.
			_infectionGroups = infectionGroups;
			_removalType = removalType;
		}
	}
} 
