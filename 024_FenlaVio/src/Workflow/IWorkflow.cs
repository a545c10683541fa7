/*
 * Contract that WorkflowManager drives: Start before the first activity, Steps for navigation,
 * then Complete or Cancel, each of which raises Exited in Workflow.
 */
using System;
using FenlaVio.Context;
using BranoMex.Localization;

namespace FenlaVio.Workflow
{
    public interface IWorkflow
    {
        event EventHandler Exited;
        LocalString Name { get; }
        WorkflowActivityList Steps { get; }
        long Id { get; }
        bool Completed { get; }
        void Start(IGuiContext guiContext);
        void Complete(IGuiContext guiContext);
        void Cancel(IGuiContext guiContext);
    }
}
