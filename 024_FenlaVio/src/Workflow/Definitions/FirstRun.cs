/*
 * A one-step workflow that hosts the first-run wizard in an activity frame. It sets the first-run
 * flag to false and saves both configurations on start and again on completion, so the flag is
 * already persisted if the wizard is later cancelled. Cancel only rejects pending user
 * configuration changes and closes the form.
 */
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Wizard;
using FenlaVio.Screens.Workflows;
using BranoMex.Entities.Db.Config;
using System;

namespace FenlaVio.Workflow.Definitions
{
	internal sealed class FirstRun : Workflow
	{
		public FirstRun(long id) : base(id, FirstRunWorkflow.Name)
		{
			var wizardActivity = new WorkflowActivity(new ScreenBuilderGenerator(
				(controller, manager) => () =>
				{
					var activityScreen = new ActivityNewScreen(manager, () =>
					{
						// The wizard receives manager.Complete as a callback, so finishing the
						// wizard completes the whole workflow: the screen controller closes and
						// OnComplete runs.
						var wizardActivityScreen = new FenlaVio.Screens.Wizard.WizardNewControl(manager.ScreenController,
							manager.Complete);
						return wizardActivityScreen;
					});
					return activityScreen;
				}), helptext: FenlaVio.Localization.WizardNewControl.HelpText);
			Activities.AddActivity(wizardActivity);
		}

		protected override void OnStart(IGuiContext guiContext)
		{
			// Convert.ToString(false) yields "False", and it is stored before the first activity
			// is selected, because the manager calls Start first.
			guiContext.Proxy.ApplicationConfiguration[ApplicationConfigEntry.Application.FirstRun].Value = Convert.ToString(false);
			guiContext.Proxy.SaveUserConfiguration();
			guiContext.Proxy.SaveApplicationConfiguration();
		}

		protected override void OnComplete(IGuiContext guiContext)
		{
			guiContext.Proxy.ApplicationConfiguration[ApplicationConfigEntry.Application.FirstRun].Value = Convert.ToString(false);
			guiContext.Proxy.SaveUserConfiguration();
			guiContext.Proxy.SaveApplicationConfiguration();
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
			guiContext.Form.Close();
		}
	}
}
