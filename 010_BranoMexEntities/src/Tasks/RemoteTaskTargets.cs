/*
 * Data-contract lists of target computers and computer groups; either list may be null. The copy
 * constructor builds new lists holding the same elements and leaves null lists null. IsEmpty
 * counts a null list as zero, so a new instance is empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using BranoMex.Entities.Db.System;

namespace BranoMex.Entities.Tasks
{
	[DataContract]
	public sealed class RemoteTaskTargets
	{
		[DataMember]
		public List<Computer> Computers { get; set; }
		[DataMember]
		public List<ComputerGroup> ComputerGroups { get; set; }

		public RemoteTaskTargets()
		{
            
		}

		public RemoteTaskTargets(RemoteTaskTargets source) : this()
		{
			if(source.Computers != null)
				Computers = new List<Computer>(source.Computers);
			if (source.ComputerGroups != null)
				ComputerGroups = new List<ComputerGroup>(source.ComputerGroups);
		}

		public bool IsEmpty
		{
			get
			{
				var computersCount = (ComputerGroups?.Count ?? 0);
				computersCount += (Computers?.Count ?? 0);
				return computersCount == 0;
			}
		}
	}
}
