/*
 * Drives one workflow through its activities. Start runs the workflow's start hook and selects the
 * first node. Each change of the current node initializes the new activity, whose result shows its
 * screen, moves on, completes or cancels. Moving past the last node, or a Complete result from any
 * activity, completes the whole workflow. Complete and Cancel close the screen controller before
 * calling the workflow's hooks.
 */
using FenlaVio.Context;
using FenlaVio.Screens.Common;
using System.Collections.Generic;

namespace FenlaVio.Workflow
{
	public sealed class WorkflowManager
	{
		public ScreenController ScreenController { get; }
		public IWorkflow Workflow { get; }
		private LinkedListNode<WorkflowActivity> _currentWorkflowActivityNode;
		public LinkedListNode<WorkflowActivity> CurrentWorkflowActivityNode
		{
			get => _currentWorkflowActivityNode;
			private set
			{
				// Reselecting the current node is ignored, so its activity is not initialized
				// twice. A null value arrives only through Start on an empty list, where it equals
				// the initial null and returns here.
				if (_currentWorkflowActivityNode == value)
					return;
				_currentWorkflowActivityNode = value;
				OnCurrentActivityChanged(_currentWorkflowActivityNode.Value);
			}
		}
		public IGuiContext GuiContext => ScreenController.GuiContext;

		public WorkflowManager(IWorkflow workflow, ScreenController screenController)
		{
			Workflow = workflow;
			ScreenController = screenController;
		}

		private void OnCurrentActivityChanged(WorkflowActivity activity)
		{
			// Results chain: StepNext calls Next, which selects and initializes the following
			// node, so skipped activities resolve within one call. For example, if the first of
			// three activities returns StepNext and the second returns ShowScreen, Start ends
			// showing the second activity's screen.
			switch (activity.Initialize(this))
			{
				case WorkflowActivityValidationResult.Cancel:
					Cancel();
					break;
				case WorkflowActivityValidationResult.Complete:
					Complete();
					break;
				// StepNext moves to the next activity, or completes the workflow after the last.
				case WorkflowActivityValidationResult.StepNext:
					Next();
					break;
				case WorkflowActivityValidationResult.ShowScreen:
					var screenBuilder = activity.GetScreenBuilder(ScreenController, this);
					ScreenController.SwitchSynchronized(screenBuilder);
					break;
			}
		}

		private void SelectActivity(LinkedListNode<WorkflowActivity> workflowActivityNode)
		{
			CurrentWorkflowActivityNode = workflowActivityNode;
		}

		public void Start()
		{
			Workflow.Start(GuiContext);
			SelectActivity(Workflow.Steps.First);
		}

		public void Next()
		{
			if (CurrentWorkflowActivityNode == null)
				return;
			// On the last node, Next completes the workflow instead of stopping.
			if (CurrentWorkflowActivityNode.Next == null)
				Complete();
			else
				SelectActivity(CurrentWorkflowActivityNode.Next);
		}

		public void Previous()
		{
			// Previous does nothing on the first node or before Start. Otherwise the previous
			// activity is initialized again, so it may skip ahead or complete instead of showing
			// its screen.
			if (CurrentWorkflowActivityNode?.Previous == null)
				return;
			SelectActivity(CurrentWorkflowActivityNode.Previous);
		}

		public void Complete()
		{
			ScreenController.Close();
			Workflow.Complete(GuiContext);
		}

		public void Cancel()
		{
			ScreenController.Close();
			Workflow.Cancel(GuiContext);
		}

	}
}
