/*
 * Carries a list of computers and a removal type to a task. DataContract serialization fills the
 * private readonly fields, and the getters expose them as given.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using BranoMex.Entities.Db.System;
using BranoMex.Interop;

namespace BranoMex.Entities.Tasks
{
	[DataContract]
	public class CleanComputersArguments
	{
		[DataMember]
		private readonly List<Computer> _computers;
		[DataMember]
		private readonly InfectionRemoval _removalType;

		public List<Computer> Computers => _computers;
		public InfectionRemoval RemovalType => _removalType;

		public CleanComputersArguments(List<Computer> computers, InfectionRemoval removalType)
		{
			// The list reference is stored as passed, with no copy and no null check.
			_computers = computers;
			_removalType = removalType;
		}
	}
} 
