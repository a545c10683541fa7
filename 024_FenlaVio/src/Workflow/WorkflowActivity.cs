/*
 * One workflow step: a generator that yields a screen factory, an optional icon and help text, and
 * two overridable checks. By default, initialization asks the manager to show the screen and
 * validation reports the step complete; LoginActivity replaces both.
 */
using FenlaVio.Context;
using FenlaVio.Screens.Common;
using System;
using System.Drawing;
using BranoMex.Localization;

namespace FenlaVio.Workflow
{
	public class WorkflowActivity
	{
        private readonly ScreenBuilderGenerator _screenBuilderGenerator;
        public Image Icon { get; }
	    public LocalString HelpText { get; }

		public WorkflowActivity(ScreenBuilderGenerator screenBuilderGenerator, Image icon = null, LocalString helptext = null)
		{
			_screenBuilderGenerator = screenBuilderGenerator;
			HelpText = helptext;
			this.Icon = icon;
		}

		protected virtual WorkflowActivityValidationResult OnInitialize(WorkflowManager manager)
		{
			return WorkflowActivityValidationResult.ShowScreen;
		}
		public WorkflowActivityValidationResult Initialize(WorkflowManager manager)
		{
			return OnInitialize(manager);
		}

		/// <summary>
		/// Invokes the generator on each call and returns a factory rather than a screen, so
		/// building the screen is left to whoever invokes the result.
		/// </summary>
		public Func<Screen> GetScreenBuilder(ScreenController screenController, WorkflowManager manager)
		{
			return _screenBuilderGenerator(screenController, manager);
		}

		protected virtual WorkflowActivityValidationResult OnValidate(WorkflowManager manager)
		{
			return WorkflowActivityValidationResult.Complete;
		}
		public WorkflowActivityValidationResult Validate(WorkflowManager manager)
		{
			return OnValidate(manager);
		}
	}
}
