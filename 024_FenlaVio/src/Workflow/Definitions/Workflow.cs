/*
 * Base workflow holding an id, a localized name and an ordered activity list. Start only runs the
 * OnStart hook. Complete marks the workflow completed before OnComplete runs. Complete and Cancel
 * both end by raising Exited.
 */
using FenlaVio.Context;
using FenlaVio.Localization;
using BranoMex.Localization;
using System;

namespace FenlaVio.Workflow.Definitions
{
    public abstract class Workflow : IWorkflow
	{
		public event EventHandler Exited;

		public WorkflowActivityList Activities { get; }
		public LocalString Name { get; }
		protected Workflow(long id, LocalString name)
		{
			Id = id;
			Name = name;
			Completed = false;
			Activities = new WorkflowActivityList();
		}

		protected virtual void OnStart(IGuiContext guiContext) { }
		protected virtual void OnComplete(IGuiContext guiContext) { }
		protected virtual void OnCancel(IGuiContext guiContext) { }

		/// <summary>
		/// Subscribers are cleared after notification, so a second Complete or Cancel runs its hook
		/// again but notifies no one.
		/// </summary>
		private void OnExit()
		{
			Exited?.Invoke(this, EventArgs.Empty);
			Exited = null;
		}

		public void Start(IGuiContext guiContext)
		{
			OnStart(guiContext);
		}

		public void Complete(IGuiContext guiContext)
		{
			// Set before OnComplete, so overrides and Exited handlers already see Completed as
			// true.
			Completed = true;
			OnComplete(guiContext);
			OnExit();
		}

		public void Cancel(IGuiContext guiContext)
		{
			OnCancel(guiContext);
			OnExit();
		}

		public WorkflowActivityList Steps => Activities;
		public long Id { get; }
		public bool Completed { get; private set; }
	}
}
