using System.Collections.Generic;
using BranoMex.Entities.Db.System;
using BranoMex.Localization;
using FenlaVio.Context;

namespace FenlaVio.Workflow.Definitions
{
	/// <summary>
	/// Builds a remote task workflow in steps: Create, AddComputers, LoadJobData, AddScreen, Build.
	/// </summary>
	public interface IRemoteTaskWorkflowBuilder
	{
		LocalString Name { get; }
		IRemoteTaskWorkflowBuilder Create(long id);
		IRemoteTaskWorkflowBuilder AddComputers(List<Computer> computers);
		IRemoteTaskWorkflowBuilder AddScreen(IGuiContext context);
		IRemoteTaskWorkflowBuilder LoadJobData(IGuiContext context);
		RemoteTaskWorkflow Build();
	}
}
