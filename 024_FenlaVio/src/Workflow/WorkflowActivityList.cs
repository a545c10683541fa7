/*
 * Ordered steps backed by a linked list. Activities run in the order they were added, and the
 * manager walks them through each node's Next and Previous links.
 */
using System.Collections;
using System.Collections.Generic;

namespace FenlaVio.Workflow
{
	public sealed class WorkflowActivityList : IEnumerable<WorkflowActivity>
	{
		private readonly LinkedList<WorkflowActivity> _steps;

		public WorkflowActivityList()
		{
			_steps = new LinkedList<WorkflowActivity>();
		}

		/// <summary>
		/// Wraps the generator in a plain activity with no icon and no help text.
		/// </summary>
		public void AddActivity(ScreenBuilderGenerator screenBuilderGenerator)
		{
			AddActivity(new WorkflowActivity(screenBuilderGenerator));
		}

		public void AddActivity(WorkflowActivity activity)
		{
			_steps.AddLast(activity);
		}

		/// <summary>
		/// Both are null on an empty list, so WorkflowManager.Start then selects nothing.
		/// </summary>
		public LinkedListNode<WorkflowActivity> First => _steps.First;
		public LinkedListNode<WorkflowActivity> Last => _steps.Last;
		/// <summary>
		/// Matches by reference, since WorkflowActivity does not override Equals; an activity added
		/// twice is found at its first node.
		/// </summary>
		public LinkedListNode<WorkflowActivity> Find(WorkflowActivity step) => _steps.Find(step);
		public IEnumerator<WorkflowActivity> GetEnumerator() => _steps.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => _steps.GetEnumerator();
	}
}
