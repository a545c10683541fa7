/*
 * Scan is a remote-task workflow whose options hold only targets. ScanBuilder assembles it in the
 * same call order as the deploy builder: AddComputers, then Create, which takes the list
 * reference, then AddScreen. LoadJobData does nothing here. Build returns the created Scan, or
 * null before Create.
 */
using System.Collections.Generic;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Tasks;
using BranoMex.Localization;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Workflows.Scan;
using ScanScreen = FenlaVio.Screens.Workflows.Scan.ScanScreen;

namespace FenlaVio.Workflow.Definitions
{
	public sealed class Scan : RemoteTaskWorkflow
	{
		public ScanOptions Options { get; }

		public Scan(long id) : base(id, ScanWorkflow.Name)
		{
			Options = new ScanOptions
			{
				Targets = new RemoteTaskTargets()
			};
		}
	}

	public class ScanBuilder : IRemoteTaskWorkflowBuilder
	{
		private Scan scan;
		private List<Computer> _computers;
		public LocalString Name { get; }

		public ScanBuilder()
		{
			Name = ScanDialog.Title;
		}

		public IRemoteTaskWorkflowBuilder Create(long id)
		{
			scan = new Scan(id);
			scan.Options.Targets.Computers = _computers;
			return this;
		}

		public IRemoteTaskWorkflowBuilder AddComputers(List<Computer> computers)
		{
			_computers = computers;
			return this;
		}

		public IRemoteTaskWorkflowBuilder AddScreen(IGuiContext context)
		{
			// There is no null check here, so this call must follow Create. The cast relies on the
			// manager running this Scan.
			scan.Activities.AddActivity(new ScreenBuilderGenerator((controller, manager) =>
				() => new ScanScreen((Scan)manager.Workflow, controller)));
			return this;
		}

		public IRemoteTaskWorkflowBuilder LoadJobData(IGuiContext context)
		{
			return this;
		}

		public RemoteTaskWorkflow Build()
		{
			return scan;
		}
	}
}
