/*
 * Wraps one host-type identity with the custom-network-permissions logon type. The identity object
 * is fixed, but its fields are set later. IsUsed is true once that identity's IsEmpty reports
 * false.
 */
using BranoMex.Entities;
using BranoMex.Entities.Db.System;

namespace FenlaVio.Workflow.Definitions
{
	public sealed class NetworkIdentification
	{
		public bool IsUsed => !Identification.IsEmpty;
		public BranoMex.Entities.Identification Identification { get; }
		public NetworkIdentification()
		{
			Identification = new BranoMex.Entities.Identification
			{
				IdentificationType = ComputerType.Host,
				LogonType = LogonType.CustomNetworkPermissions,
			};
		}
	}
}
