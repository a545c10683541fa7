/*
 * The startup workflow has two activities that both show the logging screen. The first always
 * shows it. The second is a LoginActivity that skips its screen and completes the workflow once a
 * connection succeeds. Cancelling only closes the form.
 */
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Workflows;

namespace FenlaVio.Workflow.Definitions
{
	internal sealed class StartUp : Workflow
	{
		/// <summary>
		/// Exposes the login activity, with its Identification and Culture, outside the workflow.
		/// </summary>
		public LoginActivity LoggingInActivity { get; }

		public StartUp(long id) : base(id, StartUpWorkflow.Name)
		{
			// The first activity has no help text and keeps the default ShowScreen initialization,
			// so the workflow always opens on this screen.
			var firstActivity = new WorkflowActivity(new ScreenBuilderGenerator((controller, manager) => () => BuildConnectionActivityScreen(manager)));
			Activities.AddActivity(firstActivity);

			LoggingInActivity = new LoginActivity(new ScreenBuilderGenerator((controller, manager) =>
			{
				return (() => new ActivityNewScreen(manager, () => new FenlaVio.Screens.Workflows.LoggingNewScreen(manager)));
			}), FenlaVio.Localization.LoggingNewScreen.HelpText);
			Activities.AddActivity(LoggingInActivity);
		}

		private static Screen BuildConnectionActivityScreen(WorkflowManager manager)
		{
			return new ActivityNewScreen(manager, () => new FenlaVio.Screens.Workflows.LoggingNewScreen(manager));
		}

		protected override void OnCancel(IGuiContext guiContext)
		{
			guiContext.Form.Close();
		}
	}
}
