/*
 * Deploy is a remote-task workflow that carries deployment options, and DeployBuilder assembles
 * one through a fluent sequence. The options start with empty targets, an administrator identity
 * using the network-permission logon type, and a fresh network identity. The builder's calls must
 * run in order. AddComputers comes before Create, since Create takes the list reference at that
 * moment. Create comes before AddScreen and LoadJobData, which act on the created workflow. Build
 * comes last and returns that workflow, or null if Create never ran.
 */
using System.Collections.Generic;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Tasks;
using BranoMex.Localization;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Workflows.Deploy;
using DeployScreen = FenlaVio.Screens.Workflows.Deploy.DeployScreen;

namespace FenlaVio.Workflow.Definitions
{
	public class Deploy : RemoteTaskWorkflow
	{
		public DeploymentOptions Options { get; }

		public Deploy(long id) : base(id, DeployWorkflow.Name)
		{
			Options = new DeploymentOptions
			{
				Targets = new RemoteTaskTargets(),
				AdministratorIdentification = new Identification
				{
					LogonType = LogonType.AdministratorWithNetworkPermissions
				},
				NetworkIdentification = new NetworkIdentification()
			};
		}
	}

	public class DeployBuilder : IRemoteTaskWorkflowBuilder
	{
		/// <summary>
		/// Holds the workflow made by the latest Create; a second Create replaces it.
		/// </summary>
		private Deploy deploy;
		private List<Computer> _computers;
		public LocalString Name { get; }

		public DeployBuilder()
		{
			Name = DeployWorkflow.Name;
		}

		public IRemoteTaskWorkflowBuilder Create(long id)
		{
			deploy = new Deploy(id);
			// Assigns the same list object, so later changes to the caller's list appear in the
			// targets; before AddComputers this is null.
			deploy.Options.Targets.Computers = _computers;
			return this;
		}

		public IRemoteTaskWorkflowBuilder AddComputers(List<Computer> computers)
		{
			_computers = computers;
			return this;
		}

		public IRemoteTaskWorkflowBuilder AddScreen(IGuiContext context)
		{
			// Through the null-conditional, a call before Create adds nothing. The cast relies on
			// the manager running this builder's Deploy.
			deploy?.Activities.AddActivity(new ScreenBuilderGenerator((controller, manager) =>
				() => new DeployScreen(context, controller, (Deploy)manager.Workflow)));
			return this;
		}

		public IRemoteTaskWorkflowBuilder LoadJobData(IGuiContext context)
		{
			var config = context.Proxy.ApplicationConfiguration;
			var localadminuser = config[ApplicationConfigEntry.Deploy.LocalAdminUsername].Value;
			var localadminpass = config[ApplicationConfigEntry.Deploy.LocalAdminPassword].Value;
			var networkadminuser = config[ApplicationConfigEntry.Deploy.RemoteAdminUsername].Value;
			var networkadminpass = config[ApplicationConfigEntry.Deploy.RemoteAdminPassword].Value;
			// The local administrator is applied only when a username is configured. The password
			// is trimmed of surrounding whitespace, so a stored " x " becomes "x"; the username is
			// used as read.
			if (!string.IsNullOrEmpty(localadminuser))
			{
				deploy.Options.AdministratorIdentification.SetLocalAdminUser(localadminuser);
				deploy.Options.AdministratorIdentification.Password = localadminpass.Trim();
			}
			// Network credentials are handled apart from the local ones: an empty network username
			// returns early and leaves the network identity as constructed.
			if (string.IsNullOrEmpty(networkadminuser))
				return this;
			deploy.Options.NetworkIdentification.Identification.SetRemoteAdminUser(networkadminuser);
			deploy.Options.NetworkIdentification.Identification.Password = networkadminpass.Trim();
			return this;
		}

		public RemoteTaskWorkflow Build()
		{
			return deploy;
		}
	}
}
