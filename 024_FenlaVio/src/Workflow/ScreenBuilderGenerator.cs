using System;
using FenlaVio.Screens.Common;

namespace FenlaVio.Workflow
{
	/// <summary>
	/// Makes the screen builder of a workflow activity for the controller and manager that run it.
	/// </summary>
	public delegate Func<Screen> ScreenBuilderGenerator(ScreenController screenController, WorkflowManager manager);
}
