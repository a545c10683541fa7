/*
 * Deployment settings: the inherited targets plus an administrator identity and a network
 * identity, both filled in by the deploy builders.
 */
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Tasks;

namespace FenlaVio.Workflow.Definitions
{
	public sealed class DeploymentOptions : RemoteTaskOptions
	{
		public Identification AdministratorIdentification { get; set; }
		public NetworkIdentification NetworkIdentification { get; set; }
	}
}
