/*
 * An activity that connects through the GUI context's proxy using its Identification and Culture.
 * Initialization and validation run the same check. Missing credentials or a failed connection
 * keep the screen shown, and a success completes the step. Any exception is logged and also keeps
 * the screen shown. Once a connection succeeds it is remembered, and later checks return Complete
 * without connecting again.
 */
using System;
using System.Globalization;
using System.ServiceModel;
using BranoMex.Entities.Errors;
using BranoMex.Localization;
using FenlaVio.Localization;
using ApplicationException = System.ApplicationException;

namespace FenlaVio.Workflow.Definitions
{
	internal sealed class LoginActivity : WorkflowActivity
	{
		/// <summary>
		/// Becomes true after the first successful Connect and is never reset, so it holds for the
		/// life of the activity.
		/// </summary>
		private bool isConnectedAlready;
		public BranoMex.Common.IdentificationInfo Identification { get; }
		public CultureInfo Culture { get; set; }

		public LoginActivity(ScreenBuilderGenerator generator, LocalString helpText = null) : base(generator, helptext: helpText)
		{
			// Login starts at the contracts' default login; Password and Culture are not set here.
			Identification = new BranoMex.Common.IdentificationInfo
			{
				Login = BranoMex.Contracts.Constants.DefaultLogin
			};
		}

		/// <summary>
		/// Runs as soon as the activity becomes current, so when credentials are already set the
		/// screen is skipped and the manager completes the workflow.
		/// </summary>
		protected override WorkflowActivityValidationResult OnInitialize(WorkflowManager manager)
		{
			return CheckLogin(manager);
		}

		protected override WorkflowActivityValidationResult OnValidate(WorkflowManager manager)
		{
			return CheckLogin(manager);
		}

		/// <summary>
		/// Every exception from DoLogin is logged here and turned into ShowScreen rather than
		/// rethrown, including the ApplicationException that DoLogin builds with a localized
		/// message.
		/// </summary>
		private WorkflowActivityValidationResult CheckLogin(WorkflowManager manager)
		{
			WorkflowActivityValidationResult workflowActivityValidationResult;
			try
			{
				workflowActivityValidationResult = DoLogin(manager);
			}
			catch (Exception e)
			{
				manager.GuiContext.TryLogException(e);
				workflowActivityValidationResult = WorkflowActivityValidationResult.ShowScreen;
			}
			return workflowActivityValidationResult;
		}

		private WorkflowActivityValidationResult DoLogin(WorkflowManager manager)
		{
			// if we called login already, do not call it again, the proxy is already in good shape
			var context = manager.GuiContext;
			// A null Identification, Password or Login leaves nothing to try, so the screen is
			// shown without contacting the proxy.
			if (Identification == null || Identification.Password == null || Identification.Login == null)
				return WorkflowActivityValidationResult.ShowScreen;
			bool loginSucceeded;
			try
			{
				if (!isConnectedAlready)
				{
					// A false result leaves isConnectedAlready false, so the next check calls
					// Connect again.
					loginSucceeded = context.Proxy.Connect(Identification, Culture);
					isConnectedAlready = loginSucceeded;
				}
				else
				{
					loginSucceeded = true;
				}
			}
			catch (FaultException<AuthenticationFailed> ex)
			{
				context.TryLogException(ex);
				throw new ApplicationException(context.Tools.GetString(Common.LogonFailed));
			}
			catch (EndpointNotFoundException e)
			{
				context.TryLogException(e);
				throw new ApplicationException(context.Tools.GetString(Common.ServerIsUnreachable, context.LORDEMEXName));
			}
			catch (Exception e)
			{
				context.TryLogException(e);
				throw;
			}
			if (!loginSucceeded)
				return WorkflowActivityValidationResult.ShowScreen;
			context.Tools.LogInfo(Common.LoginSuccesfull, Identification.Login);
			isConnectedAlready = true;
			return WorkflowActivityValidationResult.Complete;
		}
	}
}
