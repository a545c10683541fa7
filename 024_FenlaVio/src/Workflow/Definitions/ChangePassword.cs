/*
 * A single-screen workflow that shows the password-change screen inside an activity frame. When
 * finished it saves the user and application configuration; when cancelled it discards unsaved
 * user configuration changes and closes the form.
 */
using System;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.Workflows;

namespace FenlaVio.Workflow.Definitions
{
	internal sealed class ChangePassword : Workflow
	{
		public ChangePassword(long id) : base(id, FirstRunWorkflow.Name)
		{
			// The generator is asked for a builder each time the activity shows its screen, so
			// every showing gets a fresh ActivityNewScreen wrapping a new ChangePasswordScreen
			// bound to the current manager.
			var screenName = new ScreenBuilderGenerator((controller, manager) => () =>
			{
				var activityScreen = new ActivityNewScreen(manager, () => new FenlaVio.Screens.Workflows.ChangePasswordScreen(manager));
				return activityScreen;
			});
			var changePasswordActivity = new WorkflowActivity(screenName, null, FenlaVio.Localization.ChangePasswordScreen.HelpText);
			Activities.AddActivity(changePasswordActivity);
		}

		protected override void OnComplete(IGuiContext guiContext)
		{
			try
			{
				// User configuration is saved before application configuration, so a failure in
				// the first skips the second; either failure is logged and shown rather than
				// thrown.
				guiContext.Proxy.SaveUserConfiguration();
				guiContext.Proxy.SaveApplicationConfiguration();
			}
			catch (Exception exception)
			{
				guiContext.LogAndShowError(exception);
			}
		}

		protected override void OnCancel(IGuiContext guiContext)
		{
			try
			{
				guiContext.Proxy.UserConfiguration.RejectChanges();
			}
			catch (Exception exception)
			{
				guiContext.Tools.LogException(exception);
			}
			// The form closes even when rejecting changes fails, because that exception is only
			// logged.
			guiContext.Form.Close();
		}
	}
}
