/*
 * Process-wide starter for workflows. Each call draws the next id, builds the workflow from it,
 * wraps it in a new WorkflowManager and starts it. The dispatcher keeps no reference to the
 * manager.
 */
using FenlaVio.Screens.Common;
using System;

namespace FenlaVio.Workflow
{
    sealed class WorkflowDispatcher
    {
	    private long _idCounter;

	    private static WorkflowDispatcher instance;
	    public static WorkflowDispatcher GetInstance()
	    {
		    // The instance is created on the first call and reused after that.
		    return instance ?? (instance = new WorkflowDispatcher());
	    }

	    private WorkflowDispatcher()
	    {
		    _idCounter = 0;
	    }

	    public void StartWorkflow(Func<long, IWorkflow> workflowBuilder, ScreenController screenController)
	    {
		    // Interlocked.Increment returns the new value, so ids start at 1 and rise by one for
		    // each started workflow.
		    var id = System.Threading.Interlocked.Increment(ref _idCounter);
		    var workflow = workflowBuilder(id);
		    var manager = new WorkflowManager(workflow, screenController);
			manager.Start();
		}
	}
}
