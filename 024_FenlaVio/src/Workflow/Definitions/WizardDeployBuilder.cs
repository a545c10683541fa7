/*
 * Builds a WizardDeploy the same way DeployBuilder builds a Deploy, but uses the new-computer
 * wizard as its screen and the wizard dialog title as its name. Call order matters. AddComputers
 * comes before Create, which takes the list reference. Create comes before LoadJobData, which
 * dereferences the workflow directly, and before AddScreen, which otherwise adds nothing. Build
 * returns the created workflow, or null if Create never ran.
 */
using System.Collections.Generic;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using BranoMex.Localization;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Workflows.AddComputer.View;

namespace FenlaVio.Workflow.Definitions
{
	public class WizardDeployBuilder : IRemoteTaskWorkflowBuilder
	{
		private WizardDeploy wizardDeploy;
		private List<Computer> _computers;
		public LocalString Name { get; }

		public WizardDeployBuilder()
		{
			Name = FenlaVio.Localization.NewComputerWizard.DialogTitle;
		}

		public IRemoteTaskWorkflowBuilder Create(long id)
		{
			wizardDeploy = new WizardDeploy(id);
			// The options come from the Deploy constructor, so the targets, administrator identity
			// and network identity already exist at this point.
			wizardDeploy.Options.Targets.Computers = _computers;
			return this;
		}

		public IRemoteTaskWorkflowBuilder AddComputers(List<Computer> computers)
		{
			_computers = computers;
			return this;
		}

		public IRemoteTaskWorkflowBuilder AddScreen(IGuiContext context)
		{
			wizardDeploy?.Activities.AddActivity(new ScreenBuilderGenerator((controller, manager) =>
				() => new FenlaVio.Screens.Workflows.AddComputer.View.NewComputerWizard(context, controller, (WizardDeploy)manager.Workflow)));
			return this;
		}

		public IRemoteTaskWorkflowBuilder LoadJobData(IGuiContext context)
		{
			var config = context.Proxy.ApplicationConfiguration;
			var localadminuser = config[ApplicationConfigEntry.Deploy.LocalAdminUsername].Value;
			var localadminpass = config[ApplicationConfigEntry.Deploy.LocalAdminPassword].Value;
			var networkadminuser = config[ApplicationConfigEntry.Deploy.RemoteAdminUsername].Value;
			var networkadminpass = config[ApplicationConfigEntry.Deploy.RemoteAdminPassword].Value;
			// Same rules as for deploy: the local administrator is set only for a non-empty
			// username, with the password trimmed. An empty network username returns early and
			// leaves the network identity untouched.
			if (!string.IsNullOrEmpty(localadminuser))
			{
				wizardDeploy.Options.AdministratorIdentification.SetLocalAdminUser(localadminuser);
				wizardDeploy.Options.AdministratorIdentification.Password = localadminpass.Trim();
			}
			if (string.IsNullOrEmpty(networkadminuser))
				return this;
			wizardDeploy.Options.NetworkIdentification.Identification.SetRemoteAdminUser(networkadminuser);
			wizardDeploy.Options.NetworkIdentification.Identification.Password = networkadminpass.Trim();
			return this;
		}

		public RemoteTaskWorkflow Build()
		{
			return wizardDeploy;
		}
	}
}
