namespace FenlaVio.Workflow
{
	/// <summary>
	/// What the workflow manager does when an activity is entered or validated.
	/// </summary>
	public enum WorkflowActivityValidationResult
	{
		ShowScreen,
		StepNext,
		Complete,
		Cancel
	}
}
